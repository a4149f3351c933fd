namespace OrthodoxIcal
{
	partial class FormEvent
	{
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label lbTitle;
		private System.Windows.Forms.TextBox tbTitle;
		private System.Windows.Forms.Label lbCat;
		private System.Windows.Forms.ComboBox cbCat;
		private System.Windows.Forms.Button btOk;
		private System.Windows.Forms.Button btCancel;
		private System.Windows.Forms.Label lbEventStartText;
		private System.Windows.Forms.Label lbEventStart;
		private System.Windows.Forms.Label lbEventEndText;
		private System.Windows.Forms.Label lbEventEnd;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.RadioButton rbSingleDay;
		private System.Windows.Forms.RadioButton rbPeriod;
		private System.Windows.Forms.RadioButton rbDayInPeriod;
		private System.Windows.Forms.Label lbDayOfWeekText;
		private System.Windows.Forms.Label lbDayOfWeek;
		private System.Windows.Forms.Label lbDates;
		private System.Windows.Forms.Label lbNotes;
		private System.Windows.Forms.TextBox tbNotes;

		protected override void Dispose(bool disposing)
		{
			if(disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.lbTitle = new System.Windows.Forms.Label();
			this.tbTitle = new System.Windows.Forms.TextBox();
			this.lbCat = new System.Windows.Forms.Label();
			this.cbCat = new System.Windows.Forms.ComboBox();
			this.btOk = new System.Windows.Forms.Button();
			this.btCancel = new System.Windows.Forms.Button();
			this.lbEventStartText = new System.Windows.Forms.Label();
			this.lbEventStart = new System.Windows.Forms.Label();
			this.lbEventEndText = new System.Windows.Forms.Label();
			this.lbEventEnd = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.rbSingleDay = new System.Windows.Forms.RadioButton();
			this.rbPeriod = new System.Windows.Forms.RadioButton();
			this.rbDayInPeriod = new System.Windows.Forms.RadioButton();
			this.lbDayOfWeekText = new System.Windows.Forms.Label();
			this.lbDayOfWeek = new System.Windows.Forms.Label();
			this.lbDates = new System.Windows.Forms.Label();
			this.lbNotes = new System.Windows.Forms.Label();
			this.tbNotes = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			//
			// lbTitle
			//
			this.lbTitle.AutoSize = true;
			this.lbTitle.Location = new System.Drawing.Point(9, 12);
			this.lbTitle.Name = "lbTitle";
			this.lbTitle.Size = new System.Drawing.Size(106, 13);
			this.lbTitle.TabIndex = 0;
			this.lbTitle.Text = "Название события:";
			//
			// tbTitle
			//
			this.tbTitle.Location = new System.Drawing.Point(124, 9);
			this.tbTitle.Name = "tbTitle";
			this.tbTitle.Size = new System.Drawing.Size(354, 20);
			this.tbTitle.TabIndex = 1;
			this.tbTitle.TextChanged += new System.EventHandler(this.tbTitle_TextChanged);
			//
			// lbCat
			//
			this.lbCat.AutoSize = true;
			this.lbCat.Location = new System.Drawing.Point(9, 36);
			this.lbCat.Name = "lbCat";
			this.lbCat.Size = new System.Drawing.Size(63, 13);
			this.lbCat.TabIndex = 2;
			this.lbCat.Text = "Категория:";
			//
			// cbCat
			//
			this.cbCat.FormattingEnabled = true;
			this.cbCat.Location = new System.Drawing.Point(124, 33);
			this.cbCat.Name = "cbCat";
			this.cbCat.Size = new System.Drawing.Size(354, 21);
			this.cbCat.TabIndex = 3;
			this.cbCat.TextChanged += new System.EventHandler(this.cbCat_TextChanged);
			//
			// btOk
			//
			this.btOk.Location = new System.Drawing.Point(319, 234);
			this.btOk.Name = "btOk";
			this.btOk.Size = new System.Drawing.Size(75, 23);
			this.btOk.TabIndex = 17;
			this.btOk.Text = "ОК";
			this.btOk.UseVisualStyleBackColor = true;
			this.btOk.Click += new System.EventHandler(this.btOk_Click);
			//
			// btCancel
			//
			this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btCancel.Location = new System.Drawing.Point(400, 234);
			this.btCancel.Name = "btCancel";
			this.btCancel.Size = new System.Drawing.Size(75, 23);
			this.btCancel.TabIndex = 18;
			this.btCancel.Text = "Отмена";
			this.btCancel.UseVisualStyleBackColor = true;
			//
			// lbEventStartText
			//
			this.lbEventStartText.AutoSize = true;
			this.lbEventStartText.Location = new System.Drawing.Point(118, 166);
			this.lbEventStartText.Name = "lbEventStartText";
			this.lbEventStartText.Size = new System.Drawing.Size(93, 13);
			this.lbEventStartText.TabIndex = 11;
			this.lbEventStartText.Text = "Начало события:";
			//
			// lbEventStart
			//
			this.lbEventStart.AutoSize = true;
			this.lbEventStart.Location = new System.Drawing.Point(235, 166);
			this.lbEventStart.Name = "lbEventStart";
			this.lbEventStart.Size = new System.Drawing.Size(35, 13);
			this.lbEventStart.TabIndex = 12;
			this.lbEventStart.Text = "label2";
			this.lbEventStart.Click += new System.EventHandler(this.lbEventStart_Click);
			//
			// lbEventEndText
			//
			this.lbEventEndText.AutoSize = true;
			this.lbEventEndText.Location = new System.Drawing.Point(118, 182);
			this.lbEventEndText.Name = "lbEventEndText";
			this.lbEventEndText.Size = new System.Drawing.Size(111, 13);
			this.lbEventEndText.TabIndex = 13;
			this.lbEventEndText.Text = "Окончание события:";
			//
			// lbEventEnd
			//
			this.lbEventEnd.AutoSize = true;
			this.lbEventEnd.Location = new System.Drawing.Point(235, 182);
			this.lbEventEnd.Name = "lbEventEnd";
			this.lbEventEnd.Size = new System.Drawing.Size(35, 13);
			this.lbEventEnd.TabIndex = 14;
			this.lbEventEnd.Text = "label4";
			this.lbEventEnd.Click += new System.EventHandler(this.lbEventEnd_Click);
			//
			// label1
			//
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(9, 90);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(75, 13);
			this.label1.TabIndex = 6;
			this.label1.Text = "Тип события:";
			//
			// rbSingleDay
			//
			this.rbSingleDay.AutoSize = true;
			this.rbSingleDay.Checked = true;
			this.rbSingleDay.Location = new System.Drawing.Point(121, 88);
			this.rbSingleDay.Name = "rbSingleDay";
			this.rbSingleDay.Size = new System.Drawing.Size(93, 17);
			this.rbSingleDay.TabIndex = 7;
			this.rbSingleDay.TabStop = true;
			this.rbSingleDay.Text = "Однодневное";
			this.rbSingleDay.UseVisualStyleBackColor = true;
			this.rbSingleDay.CheckedChanged += new System.EventHandler(this.rbSingleDay_CheckedChanged);
			//
			// rbPeriod
			//
			this.rbPeriod.AutoSize = true;
			this.rbPeriod.Location = new System.Drawing.Point(121, 112);
			this.rbPeriod.Name = "rbPeriod";
			this.rbPeriod.Size = new System.Drawing.Size(190, 17);
			this.rbPeriod.TabIndex = 8;
			this.rbPeriod.Text = "Каждый день в течение периода";
			this.rbPeriod.UseVisualStyleBackColor = true;
			this.rbPeriod.CheckedChanged += new System.EventHandler(this.rbPeriod_CheckedChanged);
			//
			// rbDayInPeriod
			//
			this.rbDayInPeriod.AutoSize = true;
			this.rbDayInPeriod.Location = new System.Drawing.Point(121, 136);
			this.rbDayInPeriod.Name = "rbDayInPeriod";
			this.rbDayInPeriod.Size = new System.Drawing.Size(264, 17);
			this.rbDayInPeriod.TabIndex = 9;
			this.rbDayInPeriod.Text = "Определенный день недели в течение периода";
			this.rbDayInPeriod.UseVisualStyleBackColor = true;
			this.rbDayInPeriod.CheckedChanged += new System.EventHandler(this.rbDayInPeriod_CheckedChanged);
			//
			// lbDayOfWeekText
			//
			this.lbDayOfWeekText.AutoSize = true;
			this.lbDayOfWeekText.Location = new System.Drawing.Point(118, 198);
			this.lbDayOfWeekText.Name = "lbDayOfWeekText";
			this.lbDayOfWeekText.Size = new System.Drawing.Size(76, 13);
			this.lbDayOfWeekText.TabIndex = 15;
			this.lbDayOfWeekText.Text = "День недели:";
			//
			// lbDayOfWeek
			//
			this.lbDayOfWeek.AutoSize = true;
			this.lbDayOfWeek.Location = new System.Drawing.Point(235, 198);
			this.lbDayOfWeek.Name = "lbDayOfWeek";
			this.lbDayOfWeek.Size = new System.Drawing.Size(35, 13);
			this.lbDayOfWeek.TabIndex = 16;
			this.lbDayOfWeek.Text = "label3";
			this.lbDayOfWeek.Click += new System.EventHandler(this.lbDayOfWeek_Click);
			//
			// lbDates
			//
			this.lbDates.AutoSize = true;
			this.lbDates.Location = new System.Drawing.Point(9, 166);
			this.lbDates.Name = "lbDates";
			this.lbDates.Size = new System.Drawing.Size(38, 13);
			this.lbDates.TabIndex = 10;
			this.lbDates.Text = "Даты:";
			//
			// lbNotes
			//
			this.lbNotes.AutoSize = true;
			this.lbNotes.Location = new System.Drawing.Point(9, 60);
			this.lbNotes.Name = "lbNotes";
			this.lbNotes.Size = new System.Drawing.Size(66, 13);
			this.lbNotes.TabIndex = 4;
			this.lbNotes.Text = "Пояснение:";
			//
			// tbNotes
			//
			this.tbNotes.Location = new System.Drawing.Point(124, 57);
			this.tbNotes.Name = "tbNotes";
			this.tbNotes.Size = new System.Drawing.Size(354, 20);
			this.tbNotes.TabIndex = 5;
			this.tbNotes.TextChanged += new System.EventHandler(this.tbNotes_TextChanged);
			//
			// FormEvent
			//
			this.AcceptButton = this.btOk;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btCancel;
			this.ClientSize = new System.Drawing.Size(489, 269);
			this.Controls.Add(this.tbNotes);
			this.Controls.Add(this.lbNotes);
			this.Controls.Add(this.lbDates);
			this.Controls.Add(this.lbDayOfWeek);
			this.Controls.Add(this.lbDayOfWeekText);
			this.Controls.Add(this.rbDayInPeriod);
			this.Controls.Add(this.rbPeriod);
			this.Controls.Add(this.rbSingleDay);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.lbEventEnd);
			this.Controls.Add(this.lbEventEndText);
			this.Controls.Add(this.lbEventStart);
			this.Controls.Add(this.lbEventStartText);
			this.Controls.Add(this.btCancel);
			this.Controls.Add(this.btOk);
			this.Controls.Add(this.cbCat);
			this.Controls.Add(this.lbCat);
			this.Controls.Add(this.tbTitle);
			this.Controls.Add(this.lbTitle);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.HelpButton = true;
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormEvent";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Событие";
			this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.FormEvent_HelpButtonClicked);
			this.Load += new System.EventHandler(this.frEvent_Load);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormEvent_KeyDown);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
