namespace OrthodoxIcal
{
	partial class FormDay
	{
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.ListBox lxDays;
		private System.Windows.Forms.Button btOk;
		private System.Windows.Forms.Button btCancel;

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
			this.lxDays = new System.Windows.Forms.ListBox();
			this.btOk = new System.Windows.Forms.Button();
			this.btCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			//
			// lxDays
			//
			this.lxDays.FormattingEnabled = true;
			this.lxDays.Items.AddRange(new object[] {
				"Понедельник",
				"Вторник",
				"Среда",
				"Четверг",
				"Пятница",
				"Суббота",
				"Воскресенье"});
			this.lxDays.Location = new System.Drawing.Point(12, 12);
			this.lxDays.Name = "lxDays";
			this.lxDays.Size = new System.Drawing.Size(180, 95);
			this.lxDays.TabIndex = 0;
			//
			// btOk
			//
			this.btOk.Location = new System.Drawing.Point(38, 125);
			this.btOk.Name = "btOk";
			this.btOk.Size = new System.Drawing.Size(75, 23);
			this.btOk.TabIndex = 1;
			this.btOk.Text = "OK";
			this.btOk.UseVisualStyleBackColor = true;
			this.btOk.Click += new System.EventHandler(this.btOk_Click);
			//
			// btCancel
			//
			this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btCancel.Location = new System.Drawing.Point(117, 125);
			this.btCancel.Name = "btCancel";
			this.btCancel.Size = new System.Drawing.Size(75, 23);
			this.btCancel.TabIndex = 2;
			this.btCancel.Text = "Отмена";
			this.btCancel.UseVisualStyleBackColor = true;
			this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
			//
			// FormDay
			//
			this.AcceptButton = this.btOk;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btCancel;
			this.ClientSize = new System.Drawing.Size(204, 160);
			this.Controls.Add(this.btCancel);
			this.Controls.Add(this.btOk);
			this.Controls.Add(this.lxDays);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormDay";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "День недели";
			this.Load += new System.EventHandler(this.FormDay_Load);
			this.ResumeLayout(false);
		}
	}
}
