namespace OrthodoxIcal {
    partial class FormDate {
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
            this.cbAfter = new System.Windows.Forms.ComboBox();
            this.cbMonthDoW = new System.Windows.Forms.ComboBox();
            this.udOffset = new System.Windows.Forms.NumericUpDown();
            this.rbEasterBased = new System.Windows.Forms.RadioButton();
            this.udDayDoW = new System.Windows.Forms.NumericUpDown();
            this.rbFixed = new System.Windows.Forms.RadioButton();
            this.udDay = new System.Windows.Forms.NumericUpDown();
            this.cbMonth = new System.Windows.Forms.ComboBox();
            this.rbDayOfWeek = new System.Windows.Forms.RadioButton();
            this.cbDoW = new System.Windows.Forms.ComboBox();
            this.cbNumber = new System.Windows.Forms.ComboBox();
            this.btOk = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.lbDesc = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.udOffset)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udDayDoW)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udDay)).BeginInit();
            this.SuspendLayout();
            // 
            // cbAfter
            // 
            this.cbAfter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbAfter.FormattingEnabled = true;
            this.cbAfter.Items.AddRange(new object[] {
            "перед",
            "после"});
            this.cbAfter.Location = new System.Drawing.Point(32, 181);
            this.cbAfter.Name = "cbAfter";
            this.cbAfter.Size = new System.Drawing.Size(89, 21);
            this.cbAfter.TabIndex = 19;
            // 
            // cbMonthDoW
            // 
            this.cbMonthDoW.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMonthDoW.FormattingEnabled = true;
            this.cbMonthDoW.Items.AddRange(new object[] {
            "января",
            "февраля",
            "марта",
            "апреля",
            "мая",
            "июня",
            "июля",
            "августа",
            "сентября",
            "октября",
            "ноября",
            "декабря"});
            this.cbMonthDoW.Location = new System.Drawing.Point(199, 181);
            this.cbMonthDoW.Name = "cbMonthDoW";
            this.cbMonthDoW.Size = new System.Drawing.Size(120, 21);
            this.cbMonthDoW.TabIndex = 21;
            // 
            // udOffset
            // 
            this.udOffset.Location = new System.Drawing.Point(31, 35);
            this.udOffset.Maximum = new decimal(new int[] {
            365,
            0,
            0,
            0});
            this.udOffset.Minimum = new decimal(new int[] {
            365,
            0,
            0,
            -2147483648});
            this.udOffset.Name = "udOffset";
            this.udOffset.Size = new System.Drawing.Size(66, 20);
            this.udOffset.TabIndex = 12;
            this.udOffset.ValueChanged += new System.EventHandler(this.udOffset_ValueChanged);
            // 
            // rbEasterBased
            // 
            this.rbEasterBased.AutoSize = true;
            this.rbEasterBased.Checked = true;
            this.rbEasterBased.Location = new System.Drawing.Point(12, 12);
            this.rbEasterBased.Name = "rbEasterBased";
            this.rbEasterBased.Size = new System.Drawing.Size(186, 17);
            this.rbEasterBased.TabIndex = 11;
            this.rbEasterBased.TabStop = true;
            this.rbEasterBased.Text = "Смещение относительно Пасхи";
            this.rbEasterBased.UseVisualStyleBackColor = true;
            this.rbEasterBased.CheckedChanged += new System.EventHandler(this.rb_CheckedChanged);
            // 
            // udDayDoW
            // 
            this.udDayDoW.Location = new System.Drawing.Point(127, 181);
            this.udDayDoW.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.udDayDoW.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.udDayDoW.Name = "udDayDoW";
            this.udDayDoW.Size = new System.Drawing.Size(66, 20);
            this.udDayDoW.TabIndex = 20;
            this.udDayDoW.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // rbFixed
            // 
            this.rbFixed.AutoSize = true;
            this.rbFixed.Location = new System.Drawing.Point(13, 82);
            this.rbFixed.Name = "rbFixed";
            this.rbFixed.Size = new System.Drawing.Size(134, 17);
            this.rbFixed.TabIndex = 13;
            this.rbFixed.Text = "Фиксированная дата";
            this.rbFixed.UseVisualStyleBackColor = true;
            this.rbFixed.CheckedChanged += new System.EventHandler(this.rb_CheckedChanged);
            // 
            // udDay
            // 
            this.udDay.Location = new System.Drawing.Point(32, 105);
            this.udDay.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.udDay.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.udDay.Name = "udDay";
            this.udDay.Size = new System.Drawing.Size(66, 20);
            this.udDay.TabIndex = 14;
            this.udDay.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // cbMonth
            // 
            this.cbMonth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMonth.FormattingEnabled = true;
            this.cbMonth.Items.AddRange(new object[] {
            "января",
            "февраля",
            "марта",
            "апреля",
            "мая",
            "июня",
            "июля",
            "августа",
            "сентября",
            "октября",
            "ноября",
            "декабря"});
            this.cbMonth.Location = new System.Drawing.Point(104, 105);
            this.cbMonth.Name = "cbMonth";
            this.cbMonth.Size = new System.Drawing.Size(120, 21);
            this.cbMonth.TabIndex = 15;
            // 
            // rbDayOfWeek
            // 
            this.rbDayOfWeek.AutoSize = true;
            this.rbDayOfWeek.Location = new System.Drawing.Point(13, 131);
            this.rbDayOfWeek.Name = "rbDayOfWeek";
            this.rbDayOfWeek.Size = new System.Drawing.Size(112, 17);
            this.rbDayOfWeek.TabIndex = 16;
            this.rbDayOfWeek.Text = "Плавающая дата";
            this.rbDayOfWeek.UseVisualStyleBackColor = true;
            this.rbDayOfWeek.CheckedChanged += new System.EventHandler(this.rb_CheckedChanged);
            // 
            // cbDoW
            // 
            this.cbDoW.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDoW.FormattingEnabled = true;
            this.cbDoW.Items.AddRange(new object[] {
            "воскресенье",
            "понедельник",
            "вторник",
            "среда",
            "четверг",
            "пятница",
            "суббота"});
            this.cbDoW.Location = new System.Drawing.Point(127, 154);
            this.cbDoW.Name = "cbDoW";
            this.cbDoW.Size = new System.Drawing.Size(97, 21);
            this.cbDoW.TabIndex = 18;
            this.cbDoW.SelectedIndexChanged += new System.EventHandler(this.cbDoW_SelectedIndexChanged);
            // 
            // cbNumber
            // 
            this.cbNumber.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbNumber.FormattingEnabled = true;
            this.cbNumber.Items.AddRange(new object[] {
            "Первый",
            "Второй",
            "Третий",
            "Четвертый",
            "Пятый",
            "Последний"});
            this.cbNumber.Location = new System.Drawing.Point(32, 154);
            this.cbNumber.Name = "cbNumber";
            this.cbNumber.Size = new System.Drawing.Size(89, 21);
            this.cbNumber.TabIndex = 17;
            // 
            // btOk
            // 
            this.btOk.Location = new System.Drawing.Point(163, 220);
            this.btOk.Name = "btOk";
            this.btOk.Size = new System.Drawing.Size(75, 23);
            this.btOk.TabIndex = 22;
            this.btOk.Text = "OK";
            this.btOk.UseVisualStyleBackColor = true;
            this.btOk.Click += new System.EventHandler(this.btOk_Click);
            // 
            // btCancel
            // 
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Location = new System.Drawing.Point(244, 220);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(75, 23);
            this.btCancel.TabIndex = 23;
            this.btCancel.Text = "Отмена";
            this.btCancel.UseVisualStyleBackColor = true;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // lbDesc
            // 
            this.lbDesc.AutoSize = true;
            this.lbDesc.Location = new System.Drawing.Point(31, 62);
            this.lbDesc.Name = "lbDesc";
            this.lbDesc.Size = new System.Drawing.Size(35, 13);
            this.lbDesc.TabIndex = 24;
            this.lbDesc.Text = "label1";
            // 
            // FormDate
            // 
            this.AcceptButton = this.btOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btCancel;
            this.ClientSize = new System.Drawing.Size(330, 256);
            this.Controls.Add(this.lbDesc);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.btOk);
            this.Controls.Add(this.cbAfter);
            this.Controls.Add(this.cbMonthDoW);
            this.Controls.Add(this.udOffset);
            this.Controls.Add(this.rbEasterBased);
            this.Controls.Add(this.udDayDoW);
            this.Controls.Add(this.rbFixed);
            this.Controls.Add(this.udDay);
            this.Controls.Add(this.cbMonth);
            this.Controls.Add(this.rbDayOfWeek);
            this.Controls.Add(this.cbDoW);
            this.Controls.Add(this.cbNumber);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormDate";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Дата";
            this.Load += new System.EventHandler(this.FormDate_Load);
            ((System.ComponentModel.ISupportInitialize)(this.udOffset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udDayDoW)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udDay)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ComboBox cbAfter;
        private System.Windows.Forms.ComboBox cbMonthDoW;
        private System.Windows.Forms.NumericUpDown udOffset;
        private System.Windows.Forms.RadioButton rbEasterBased;
        private System.Windows.Forms.NumericUpDown udDayDoW;
        private System.Windows.Forms.RadioButton rbFixed;
        private System.Windows.Forms.NumericUpDown udDay;
        private System.Windows.Forms.ComboBox cbMonth;
        private System.Windows.Forms.RadioButton rbDayOfWeek;
        private System.Windows.Forms.ComboBox cbDoW;
        private System.Windows.Forms.ComboBox cbNumber;
        private System.Windows.Forms.Button btOk;
        private System.Windows.Forms.Button btCancel;
        private System.Windows.Forms.Label lbDesc;
    }
}
