using System.Windows.Forms;

namespace OrthodoxIcal {
	partial class FormExport {
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		private System.Windows.Forms.Label lbFilename;
		private System.Windows.Forms.TextBox tbFilename;
		private System.Windows.Forms.Button btFilenameSelect;
		private System.Windows.Forms.Label lbYear;
		private System.Windows.Forms.NumericUpDown udYear;
		private System.Windows.Forms.Label lbCat;
		private System.Windows.Forms.Button btExport;
		private System.Windows.Forms.Button btCancel;
		private System.Windows.Forms.SaveFileDialog sfFile;
		private System.Windows.Forms.ListBox lxCats;
		private System.Windows.Forms.CheckBox cxCombineEvents;
		private System.Windows.Forms.Label lbSplitter;
		private System.Windows.Forms.TextBox tbSplitter;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.lbFilename = new System.Windows.Forms.Label();
			this.tbFilename = new System.Windows.Forms.TextBox();
			this.btFilenameSelect = new System.Windows.Forms.Button();
			this.lbYear = new System.Windows.Forms.Label();
			this.udYear = new System.Windows.Forms.NumericUpDown();
			this.lbCat = new System.Windows.Forms.Label();
			this.btExport = new System.Windows.Forms.Button();
			this.btCancel = new System.Windows.Forms.Button();
			this.sfFile = new System.Windows.Forms.SaveFileDialog();
			this.lxCats = new System.Windows.Forms.ListBox();
			this.cxCombineEvents = new System.Windows.Forms.CheckBox();
			this.lbSplitter = new System.Windows.Forms.Label();
			this.tbSplitter = new System.Windows.Forms.TextBox();
			((System.ComponentModel.ISupportInitialize)(this.udYear)).BeginInit();
			this.SuspendLayout();
			// 
			// lbFilename
			// 
			this.lbFilename.AutoSize = true;
			this.lbFilename.Location = new System.Drawing.Point(13, 13);
			this.lbFilename.Name = "lbFilename";
			this.lbFilename.Size = new System.Drawing.Size(143, 13);
			this.lbFilename.TabIndex = 0;
			this.lbFilename.Text = "Имя создаваемого файла:";
			// 
			// tbFilename
			// 
			this.tbFilename.Location = new System.Drawing.Point(162, 10);
			this.tbFilename.Name = "tbFilename";
			this.tbFilename.Size = new System.Drawing.Size(400, 20);
			this.tbFilename.TabIndex = 1;
			// 
			// btFilenameSelect
			// 
			this.btFilenameSelect.Location = new System.Drawing.Point(568, 10);
			this.btFilenameSelect.Name = "btFilenameSelect";
			this.btFilenameSelect.Size = new System.Drawing.Size(30, 20);
			this.btFilenameSelect.TabIndex = 2;
			this.btFilenameSelect.Text = "...";
			this.btFilenameSelect.UseVisualStyleBackColor = true;
			this.btFilenameSelect.Click += new System.EventHandler(this.btFilenameSelect_Click);
			// 
			// lbYear
			// 
			this.lbYear.AutoSize = true;
			this.lbYear.Location = new System.Drawing.Point(13, 38);
			this.lbYear.Name = "lbYear";
			this.lbYear.Size = new System.Drawing.Size(85, 13);
			this.lbYear.TabIndex = 3;
			this.lbYear.Text = "Год календаря:";
			// 
			// udYear
			// 
			this.udYear.Location = new System.Drawing.Point(162, 36);
			this.udYear.Maximum = new decimal(new int[] {
            2099,
            0,
            0,
            0});
			this.udYear.Minimum = new decimal(new int[] {
            1900,
            0,
            0,
            0});
			this.udYear.Name = "udYear";
			this.udYear.Size = new System.Drawing.Size(75, 20);
			this.udYear.TabIndex = 4;
			this.udYear.Value = new decimal(new int[] {
            1900,
            0,
            0,
            0});
			// 
			// lbCat
			// 
			this.lbCat.AutoSize = true;
			this.lbCat.Location = new System.Drawing.Point(13, 62);
			this.lbCat.Name = "lbCat";
			this.lbCat.Size = new System.Drawing.Size(109, 13);
			this.lbCat.TabIndex = 5;
			this.lbCat.Text = "Категория событий:";
			// 
			// btExport
			// 
			this.btExport.Location = new System.Drawing.Point(442, 251);
			this.btExport.Name = "btExport";
			this.btExport.Size = new System.Drawing.Size(75, 23);
			this.btExport.TabIndex = 7;
			this.btExport.Text = "Экспорт";
			this.btExport.UseVisualStyleBackColor = true;
			this.btExport.Click += new System.EventHandler(this.btOk_Click);
			// 
			// btCancel
			// 
			this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btCancel.Location = new System.Drawing.Point(523, 251);
			this.btCancel.Name = "btCancel";
			this.btCancel.Size = new System.Drawing.Size(75, 23);
			this.btCancel.TabIndex = 8;
			this.btCancel.Text = "Закрыть";
			this.btCancel.UseVisualStyleBackColor = true;
			// 
			// sfFile
			// 
			this.sfFile.DefaultExt = "ics";
			this.sfFile.Filter = "iCal-календари (*.ics)|*.ics|Все файлы (*.*)|*.*";
			// 
			// lxCats
			// 
			this.lxCats.FormattingEnabled = true;
			this.lxCats.IntegralHeight = false;
			this.lxCats.Location = new System.Drawing.Point(162, 62);
			this.lxCats.Name = "lxCats";
			this.lxCats.Size = new System.Drawing.Size(436, 119);
			this.lxCats.TabIndex = 6;
			this.lxCats.SelectedIndexChanged += new System.EventHandler(this.lxCats_SelectedIndexChanged);
			// 
			// cxCombineEvents
			// 
			this.cxCombineEvents.AutoSize = true;
			this.cxCombineEvents.Location = new System.Drawing.Point(12, 187);
			this.cxCombineEvents.Name = "cxCombineEvents";
			this.cxCombineEvents.Size = new System.Drawing.Size(331, 17);
			this.cxCombineEvents.TabIndex = 9;
			this.cxCombineEvents.Text = "Объединять несколько событий с одинаковой датой в одно";
			this.cxCombineEvents.UseVisualStyleBackColor = true;
			this.cxCombineEvents.CheckedChanged += new System.EventHandler(this.cxCombineEvents_CheckedChanged);
			// 
			// lbSplitter
			// 
			this.lbSplitter.AutoSize = true;
			this.lbSplitter.Enabled = false;
			this.lbSplitter.Location = new System.Drawing.Point(34, 213);
			this.lbSplitter.Name = "lbSplitter";
			this.lbSplitter.Size = new System.Drawing.Size(122, 13);
			this.lbSplitter.TabIndex = 10;
			this.lbSplitter.Text = "Разделитель событий:";
			// 
			// tbSplitter
			// 
			this.tbSplitter.Enabled = false;
			this.tbSplitter.Location = new System.Drawing.Point(162, 210);
			this.tbSplitter.Name = "tbSplitter";
			this.tbSplitter.Size = new System.Drawing.Size(42, 20);
			this.tbSplitter.TabIndex = 11;
			this.tbSplitter.Text = ", ";
			// 
			// FormExport
			// 
			this.AcceptButton = this.btExport;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btCancel;
			this.ClientSize = new System.Drawing.Size(610, 286);
			this.Controls.Add(this.tbSplitter);
			this.Controls.Add(this.lbSplitter);
			this.Controls.Add(this.cxCombineEvents);
			this.Controls.Add(this.lxCats);
			this.Controls.Add(this.btCancel);
			this.Controls.Add(this.btExport);
			this.Controls.Add(this.lbCat);
			this.Controls.Add(this.udYear);
			this.Controls.Add(this.lbYear);
			this.Controls.Add(this.btFilenameSelect);
			this.Controls.Add(this.tbFilename);
			this.Controls.Add(this.lbFilename);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.HelpButton = true;
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormExport";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Экспорт событий";
			this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.FormExport_HelpButtonClicked);
			this.Load += new System.EventHandler(this.FormExport_Load);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormExport_KeyDown);
			((System.ComponentModel.ISupportInitialize)(this.udYear)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
