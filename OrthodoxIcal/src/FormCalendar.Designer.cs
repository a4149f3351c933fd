namespace OrthodoxIcal {
    partial class FormCalendar {
        /// <summary>
        /// Обязательная переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing) {
            if( disposing && (components != null) ) components.Dispose();
            base.Dispose(disposing);
        }

        #region Код, автоматически созданный конструктором форм Windows

        /// <summary>
        /// Требуемый метод для поддержки конструктора — не изменяйте 
        /// содержимое этого метода с помощью редактора кода.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.lbYear = new System.Windows.Forms.Label();
            this.lbPrevYear = new System.Windows.Forms.Label();
            this.lbNextYear = new System.Windows.Forms.Label();
            this.ttHint = new System.Windows.Forms.ToolTip(this.components);
            this.btClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbYear
            // 
            this.lbYear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.lbYear.AutoSize = true;
            this.lbYear.Location = new System.Drawing.Point(279, 9);
            this.lbYear.Name = "lbYear";
            this.lbYear.Size = new System.Drawing.Size(35, 13);
            this.lbYear.TabIndex = 1;
            this.lbYear.Text = "label1";
            // 
            // lbPrevYear
            // 
            this.lbPrevYear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.lbPrevYear.AutoSize = true;
            this.lbPrevYear.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbPrevYear.ForeColor = System.Drawing.SystemColors.Highlight;
            this.lbPrevYear.Location = new System.Drawing.Point(243, 9);
            this.lbPrevYear.Name = "lbPrevYear";
            this.lbPrevYear.Size = new System.Drawing.Size(19, 13);
            this.lbPrevYear.TabIndex = 0;
            this.lbPrevYear.Text = "←";
            this.ttHint.SetToolTip(this.lbPrevYear, "Предыдущий год (Alt+Влево)");
            this.lbPrevYear.Click += new System.EventHandler(this.lbPrevYear_Click);
            // 
            // lbNextYear
            // 
            this.lbNextYear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.lbNextYear.AutoSize = true;
            this.lbNextYear.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbNextYear.ForeColor = System.Drawing.SystemColors.Highlight;
            this.lbNextYear.Location = new System.Drawing.Point(320, 9);
            this.lbNextYear.Name = "lbNextYear";
            this.lbNextYear.Size = new System.Drawing.Size(19, 13);
            this.lbNextYear.TabIndex = 2;
            this.lbNextYear.Text = "→";
            this.ttHint.SetToolTip(this.lbNextYear, "Следующий год (Alt+Вправо)");
            this.lbNextYear.Click += new System.EventHandler(this.lbNextYear_Click);
            // 
            // btClose
            // 
            this.btClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btClose.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btClose.Location = new System.Drawing.Point(522, 399);
            this.btClose.Name = "btClose";
            this.btClose.Size = new System.Drawing.Size(75, 23);
            this.btClose.TabIndex = 3;
            this.btClose.Text = "Закрыть";
            this.btClose.UseVisualStyleBackColor = true;
            // 
            // FormCalendar
            // 
            this.AcceptButton = this.btClose;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btClose;
            this.ClientSize = new System.Drawing.Size(609, 434);
            this.Controls.Add(this.btClose);
            this.Controls.Add(this.lbNextYear);
            this.Controls.Add(this.lbPrevYear);
            this.Controls.Add(this.lbYear);
            this.KeyPreview = true;
            this.MinimizeBox = false;
            this.Name = "FormCalendar";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Просмотр календаря";
            this.Load += new System.EventHandler(this.FormCalendar_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormCalendar_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lbYear;
        private System.Windows.Forms.Label lbPrevYear;
        private System.Windows.Forms.Label lbNextYear;
        private System.Windows.Forms.ToolTip ttHint;
        private System.Windows.Forms.Button btClose;
    }
}
