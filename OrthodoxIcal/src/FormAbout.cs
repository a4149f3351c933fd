using System;
using System.Drawing;
using System.Windows.Forms;

namespace OrthodoxIcal;

public class FormAbout : Form
{
    private System.ComponentModel.IContainer components;
    private PictureBox pbLogo;
    private Label label1;
    private Label label2;
    private Button btClose;
    private Label lbTitle;
    private Label lbCopyright;
    private Label lbLicense;
    private Label lbVisitSite;
    public FormAbout() { InitializeComponent(); Font = SystemFonts.MessageBoxFont; }
    private void btClose_Click(object sender, EventArgs e) => Close();
    /// <summary>
    /// The title's designer text must keep its {0} placeholder, and a stray brace in it would make
    /// string.Format throw.
    /// </summary>
    private void frAbout_Load(object sender, EventArgs e) { var v = new VersionTools(); lbTitle.Text = string.Format(lbTitle.Text, v.Version); lbCopyright.Text = v.Copyright; }
    private void lbLicense_Click(object sender, EventArgs e) => System.Diagnostics.Process.Start("help\\license.html");
    private void lbVisitSite_Click(object sender, EventArgs e) => System.Diagnostics.Process.Start("http://www.calendar-author.example/software/orthodox-ical/");
    protected override void Dispose(bool disposing) { if (disposing && components != null) components.Dispose(); base.Dispose(disposing); }

    private void InitializeComponent()
    {
        var resources = new System.ComponentModel.ComponentResourceManager(typeof(FormAbout));
        pbLogo = new PictureBox();
        lbTitle = new Label();
        lbCopyright = new Label();
        label1 = new Label();
        label2 = new Label();
        btClose = new Button();
        lbLicense = new Label();
        lbVisitSite = new Label();
        ((System.ComponentModel.ISupportInitialize)pbLogo).BeginInit();
        SuspendLayout();
        pbLogo.Image = (Image)resources.GetObject("pbLogo.Image");
        pbLogo.Location = new Point(13, 13);
        pbLogo.Name = "pbLogo";
        pbLogo.Size = new Size(42, 39);
        pbLogo.TabIndex = 0;
        pbLogo.TabStop = false;
        lbTitle.AutoSize = true;
        lbTitle.Location = new Point(61, 11);
        lbTitle.Name = "lbTitle";
        lbTitle.Size = new Size(189, 13);
        lbTitle.TabIndex = 1;
        lbTitle.Text = "Православный iCalendar, версия {0}";
        lbCopyright.AutoSize = true;
        lbCopyright.Location = new Point(61, 28);
        lbCopyright.Name = "lbCopyright";
        lbCopyright.Size = new Size(145, 13);
        lbCopyright.TabIndex = 2;
        lbCopyright.Text = "Copyright (c) Ivan Petrov";
        label1.BackColor = SystemColors.ButtonShadow;
        label1.Location = new Point(64, 50);
        label1.Name = "label1";
        label1.Size = new Size(239, 2);
        label1.TabIndex = 6;
        label1.Text = "label1";
        label2.BackColor = SystemColors.ButtonShadow;
        label2.Location = new Point(64, 100);
        label2.Name = "label2";
        label2.Size = new Size(239, 2);
        label2.TabIndex = 0;
        label2.Text = "label2";
        btClose.DialogResult = DialogResult.Cancel;
        btClose.Location = new Point(228, 114);
        btClose.Name = "btClose";
        btClose.Size = new Size(75, 23);
        btClose.TabIndex = 0;
        btClose.Text = "Закрыть";
        btClose.UseVisualStyleBackColor = true;
        btClose.Click += new EventHandler(btClose_Click);
        lbLicense.AutoSize = true;
        lbLicense.Cursor = Cursors.Hand;
        lbLicense.ForeColor = Color.FromArgb(0, 102, 204);
        lbLicense.Location = new Point(61, 58);
        lbLicense.Name = "lbLicense";
        lbLicense.Size = new Size(199, 13);
        lbLicense.TabIndex = 7;
        lbLicense.Text = "Прочитать лицензионное соглашение";
        lbLicense.Click += new EventHandler(lbLicense_Click);
        lbVisitSite.AutoSize = true;
        lbVisitSite.Cursor = Cursors.Hand;
        lbVisitSite.ForeColor = Color.FromArgb(0, 102, 204);
        lbVisitSite.Location = new Point(61, 77);
        lbVisitSite.Name = "lbVisitSite";
        lbVisitSite.Size = new Size(143, 13);
        lbVisitSite.TabIndex = 8;
        lbVisitSite.Text = "Посетить сайт программы";
        lbVisitSite.Click += new EventHandler(lbVisitSite_Click);
        AcceptButton = btClose;
        AutoScaleDimensions = new SizeF(96F, 96F);
        AutoScaleMode = AutoScaleMode.Dpi;
        BackColor = SystemColors.Window;
        CancelButton = btClose;
        ClientSize = new Size(315, 149);
        Controls.Add(lbVisitSite);
        Controls.Add(lbLicense);
        Controls.Add(btClose);
        Controls.Add(label2);
        Controls.Add(label1);
        Controls.Add(lbCopyright);
        Controls.Add(lbTitle);
        Controls.Add(pbLogo);
        FormBorderStyle = FormBorderStyle.FixedDialog;
        MaximizeBox = false;
        MinimizeBox = false;
        Name = "FormAbout";
        ShowInTaskbar = false;
        StartPosition = FormStartPosition.CenterParent;
        Text = "О программе";
        Load += new EventHandler(frAbout_Load);
        ((System.ComponentModel.ISupportInitialize)pbLogo).EndInit();
        ResumeLayout(false);
        PerformLayout();
    }
}
