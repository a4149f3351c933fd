using System.Drawing;
using System.Windows.Forms;

namespace OrthodoxIcal
{
	partial class FormMain
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private ToolStrip tsButtons;
		private ToolStripButton sbEventAdd;
		private ToolStripButton sbEventEdit;
		private ToolStripButton sbEventDelete;
		private ToolStripSeparator ssDivider1;
		private ToolStripLabel slFilter;
		private ToolStripSeparator ssDivider2;
		private ToolStripButton sbExport;
		private ToolStripSeparator ssDivider3;
		private ToolStripButton sbHelp;
		private ToolStripButton sbAbout;
		private ToolStripTextBox tbFilter;
		private Label lbStartText;
		private Label lbStart;
		private Label lbEndText;
		private Label lbEnd;
		private ContextMenuStrip cmEvents;
		private ToolStripMenuItem miEventEdit;
		private ToolStripMenuItem miEventDelete;
		private ToolStripButton sbPreview;
		private Label lbDayOfWeek;
		private Label lbDayOfWeekText;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
			this.tsButtons = new System.Windows.Forms.ToolStrip();
			this.sbEventAdd = new System.Windows.Forms.ToolStripButton();
			this.sbEventEdit = new System.Windows.Forms.ToolStripButton();
			this.sbEventDelete = new System.Windows.Forms.ToolStripButton();
			this.ssDivider1 = new System.Windows.Forms.ToolStripSeparator();
			this.sbPreview = new System.Windows.Forms.ToolStripButton();
			this.sbExport = new System.Windows.Forms.ToolStripButton();
			this.ssDivider3 = new System.Windows.Forms.ToolStripSeparator();
			this.sbHelp = new System.Windows.Forms.ToolStripButton();
			this.sbAbout = new System.Windows.Forms.ToolStripButton();
			this.ssDivider2 = new System.Windows.Forms.ToolStripSeparator();
			this.slFilter = new System.Windows.Forms.ToolStripLabel();
			this.tbFilter = new System.Windows.Forms.ToolStripTextBox();
			this.cmEvents = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.miEventEdit = new System.Windows.Forms.ToolStripMenuItem();
			this.miEventDelete = new System.Windows.Forms.ToolStripMenuItem();
			this.lbStartText = new System.Windows.Forms.Label();
			this.lbStart = new System.Windows.Forms.Label();
			this.lbEndText = new System.Windows.Forms.Label();
			this.lbEnd = new System.Windows.Forms.Label();
			this.lbDayOfWeek = new System.Windows.Forms.Label();
			this.lbDayOfWeekText = new System.Windows.Forms.Label();
			this.tsButtons.SuspendLayout();
			this.cmEvents.SuspendLayout();
			this.SuspendLayout();
			// 
			// tsButtons
			// 
			this.tsButtons.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.tsButtons.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.sbEventAdd,
            this.sbEventEdit,
            this.sbEventDelete,
            this.ssDivider1,
            this.sbPreview,
            this.sbExport,
            this.ssDivider3,
            this.sbHelp,
            this.sbAbout,
            this.ssDivider2,
            this.slFilter,
            this.tbFilter});
			this.tsButtons.Location = new System.Drawing.Point(0, 0);
			this.tsButtons.Name = "tsButtons";
			this.tsButtons.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
			this.tsButtons.Size = new System.Drawing.Size(643, 33);
			this.tsButtons.TabIndex = 1;
			this.tsButtons.Text = "toolStrip1";
			// 
			// sbEventAdd
			// 
			this.sbEventAdd.AutoSize = false;
			this.sbEventAdd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.sbEventAdd.Image = ((System.Drawing.Image)(resources.GetObject("sbEventAdd.Image")));
			this.sbEventAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.sbEventAdd.Name = "sbEventAdd";
			this.sbEventAdd.Size = new System.Drawing.Size(30, 30);
			this.sbEventAdd.Text = "&Добавить событие";
			this.sbEventAdd.Click += new System.EventHandler(this.sbEventAdd_Click);
			// 
			// sbEventEdit
			// 
			this.sbEventEdit.AutoSize = false;
			this.sbEventEdit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.sbEventEdit.Image = ((System.Drawing.Image)(resources.GetObject("sbEventEdit.Image")));
			this.sbEventEdit.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.sbEventEdit.Name = "sbEventEdit";
			this.sbEventEdit.Size = new System.Drawing.Size(30, 30);
			this.sbEventEdit.Text = "&Изменить событие";
			this.sbEventEdit.Click += new System.EventHandler(this.sbEventEdit_Click);
			// 
			// sbEventDelete
			// 
			this.sbEventDelete.AutoSize = false;
			this.sbEventDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.sbEventDelete.Image = ((System.Drawing.Image)(resources.GetObject("sbEventDelete.Image")));
			this.sbEventDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.sbEventDelete.Name = "sbEventDelete";
			this.sbEventDelete.Size = new System.Drawing.Size(30, 30);
			this.sbEventDelete.Text = "&Удалить событие";
			this.sbEventDelete.Click += new System.EventHandler(this.sbEventDelete_Click);
			// 
			// ssDivider1
			// 
			this.ssDivider1.Name = "ssDivider1";
			this.ssDivider1.Size = new System.Drawing.Size(6, 33);
			// 
			// sbPreview
			// 
			this.sbPreview.AutoSize = false;
			this.sbPreview.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.sbPreview.Image = ((System.Drawing.Image)(resources.GetObject("sbPreview.Image")));
			this.sbPreview.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.sbPreview.Name = "sbPreview";
			this.sbPreview.Size = new System.Drawing.Size(30, 30);
			this.sbPreview.Text = "Просмотр календаря";
			this.sbPreview.Click += new System.EventHandler(this.sbPreview_Click);
			// 
			// sbExport
			// 
			this.sbExport.AutoSize = false;
			this.sbExport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.sbExport.Image = ((System.Drawing.Image)(resources.GetObject("sbExport.Image")));
			this.sbExport.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.sbExport.Name = "sbExport";
			this.sbExport.Size = new System.Drawing.Size(30, 30);
			this.sbExport.Text = "С&формировать ics-файл";
			this.sbExport.ToolTipText = "Сформировать ics-файл";
			this.sbExport.Click += new System.EventHandler(this.sbExport_Click);
			// 
			// ssDivider3
			// 
			this.ssDivider3.Name = "ssDivider3";
			this.ssDivider3.Size = new System.Drawing.Size(6, 33);
			// 
			// sbHelp
			// 
			this.sbHelp.AutoSize = false;
			this.sbHelp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.sbHelp.Image = ((System.Drawing.Image)(resources.GetObject("sbHelp.Image")));
			this.sbHelp.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.sbHelp.Name = "sbHelp";
			this.sbHelp.Size = new System.Drawing.Size(30, 30);
			this.sbHelp.Text = "Вызов &справки";
			this.sbHelp.Click += new System.EventHandler(this.sbHelp_Click);
			// 
			// sbAbout
			// 
			this.sbAbout.AutoSize = false;
			this.sbAbout.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.sbAbout.Image = ((System.Drawing.Image)(resources.GetObject("sbAbout.Image")));
			this.sbAbout.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.sbAbout.Name = "sbAbout";
			this.sbAbout.Size = new System.Drawing.Size(30, 30);
			this.sbAbout.Text = "О &программе";
			this.sbAbout.Click += new System.EventHandler(this.sbAbout_Click);
			// 
			// ssDivider2
			// 
			this.ssDivider2.Name = "ssDivider2";
			this.ssDivider2.Size = new System.Drawing.Size(6, 33);
			// 
			// slFilter
			// 
			this.slFilter.Name = "slFilter";
			this.slFilter.Size = new System.Drawing.Size(102, 30);
			this.slFilter.Text = "Фильтр событий:";
			// 
			// tbFilter
			// 
			this.tbFilter.Name = "tbFilter";
			this.tbFilter.Size = new System.Drawing.Size(100, 33);
			this.tbFilter.TextChanged += new System.EventHandler(this.tbFilter_TextChanged);
			// 
			// cmEvents
			// 
			this.cmEvents.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miEventEdit,
            this.miEventDelete});
			this.cmEvents.Name = "cmEvents";
			this.cmEvents.Size = new System.Drawing.Size(129, 48);
			// 
			// miEventEdit
			// 
			this.miEventEdit.Name = "miEventEdit";
			this.miEventEdit.Size = new System.Drawing.Size(128, 22);
			this.miEventEdit.Text = "Изменить";
			this.miEventEdit.Click += new System.EventHandler(this.sbEventEdit_Click);
			// 
			// miEventDelete
			// 
			this.miEventDelete.Name = "miEventDelete";
			this.miEventDelete.Size = new System.Drawing.Size(128, 22);
			this.miEventDelete.Text = "Удалить";
			this.miEventDelete.Click += new System.EventHandler(this.sbEventDelete_Click);
			// 
			// lbStartText
			// 
			this.lbStartText.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.lbStartText.AutoSize = true;
			this.lbStartText.Location = new System.Drawing.Point(7, 389);
			this.lbStartText.Name = "lbStartText";
			this.lbStartText.Size = new System.Drawing.Size(93, 13);
			this.lbStartText.TabIndex = 3;
			this.lbStartText.Text = "Начало события:";
			// 
			// lbStart
			// 
			this.lbStart.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.lbStart.AutoSize = true;
			this.lbStart.Location = new System.Drawing.Point(164, 389);
			this.lbStart.Name = "lbStart";
			this.lbStart.Size = new System.Drawing.Size(112, 13);
			this.lbStart.TabIndex = 4;
			this.lbStart.Text = "событие не выбрано";
			// 
			// lbEndText
			// 
			this.lbEndText.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.lbEndText.AutoSize = true;
			this.lbEndText.Location = new System.Drawing.Point(7, 405);
			this.lbEndText.Name = "lbEndText";
			this.lbEndText.Size = new System.Drawing.Size(111, 13);
			this.lbEndText.TabIndex = 5;
			this.lbEndText.Text = "Окончание события:";
			// 
			// lbEnd
			// 
			this.lbEnd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.lbEnd.AutoSize = true;
			this.lbEnd.Location = new System.Drawing.Point(164, 405);
			this.lbEnd.Name = "lbEnd";
			this.lbEnd.Size = new System.Drawing.Size(112, 13);
			this.lbEnd.TabIndex = 6;
			this.lbEnd.Text = "событие не выбрано";
			// 
			// lbDayOfWeek
			// 
			this.lbDayOfWeek.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.lbDayOfWeek.AutoSize = true;
			this.lbDayOfWeek.Location = new System.Drawing.Point(164, 421);
			this.lbDayOfWeek.Name = "lbDayOfWeek";
			this.lbDayOfWeek.Size = new System.Drawing.Size(112, 13);
			this.lbDayOfWeek.TabIndex = 8;
			this.lbDayOfWeek.Text = "событие не выбрано";
			// 
			// lbDayOfWeekText
			// 
			this.lbDayOfWeekText.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.lbDayOfWeekText.AutoSize = true;
			this.lbDayOfWeekText.Location = new System.Drawing.Point(7, 421);
			this.lbDayOfWeekText.Name = "lbDayOfWeekText";
			this.lbDayOfWeekText.Size = new System.Drawing.Size(76, 13);
			this.lbDayOfWeekText.TabIndex = 7;
			this.lbDayOfWeekText.Text = "День недели:";
			// 
			// FormMain
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.ClientSize = new System.Drawing.Size(643, 443);
			this.Controls.Add(this.lbDayOfWeek);
			this.Controls.Add(this.lbDayOfWeekText);
			this.Controls.Add(this.lbEnd);
			this.Controls.Add(this.lbEndText);
			this.Controls.Add(this.lbStart);
			this.Controls.Add(this.lbStartText);
			this.Controls.Add(this.tsButtons);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.Name = "FormMain";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Православный iCalendar";
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormMain_FormClosed);
			this.Load += new System.EventHandler(this.FormMain_Load);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormMain_KeyDown);
			this.tsButtons.ResumeLayout(false);
			this.tsButtons.PerformLayout();
			this.cmEvents.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
