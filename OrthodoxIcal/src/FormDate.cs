/*
 * Dialog for editing a FlexDate of one of three kinds: an offset from Easter, a fixed day and
 * month, or a floating day set by ordinal, weekday, before/after and a day and month. Load copies
 * the date into the controls, and the radio buttons enable only the controls of the chosen kind.
 * OK writes the controls back into the same FlexDate and closes with DialogResult.OK, while Cancel
 * closes without writing.
 */
using System.Windows.Forms;
using System.Drawing;
using System;

namespace OrthodoxIcal {
    public partial class FormDate : Form {
        private FlexDate date = new FlexDate();

        public FormDate() {
            InitializeComponent();
        }

        public FlexDate Date {
            get { return date; }
            set { date = value; }
        }

        /// <summary>
        /// Date.Offset must lie in −365..365 and Date.Day in 1..31, the ranges of the up-down
        /// controls, or setting their Value throws. The change handlers are called directly because
        /// setting an unchanged value raises no event, which would leave the enabled states and the
        /// description at their designer defaults.
        /// </summary>
        private void FormDate_Load(object sender, EventArgs e) {
            rbEasterBased.Checked= Date.Kind == DateKinds.EasterBased;
            rbFixed.Checked= Date.Kind == DateKinds.Fixed;
            rbDayOfWeek.Checked=Date.Kind == DateKinds.DayOfWeek;
            rb_CheckedChanged(this, new EventArgs());
            
            udOffset.Value=Date.Offset;
            udOffset_ValueChanged(this, new EventArgs());

            udDay.Value = Date.Day;
            cbMonth.SelectedIndex = Date.Month - 1;

            cbNumber.SelectedIndex = Date.Number - 1;
            // Weekday indices run from 0 = Sunday to 6 = Saturday, the order of the list; setting
            // the index also relabels the ordinal list through cbDoW_SelectedIndexChanged.
            cbDoW.SelectedIndex = Date.DayOfWeek;
            udDayDoW.Value=Date.Day;
            cbMonthDoW.SelectedIndex = Date.Month - 1;
            if (Date.IsAfter) cbAfter.SelectedIndex = 1; else cbAfter.SelectedIndex = 0;
        }

        private void btOk_Click(object sender, EventArgs e) {
            if (rbEasterBased.Checked) Date.Kind = DateKinds.EasterBased;
            else
            if (rbFixed.Checked) Date.Kind = DateKinds.Fixed;
            else Date.Kind = DateKinds.DayOfWeek;

            // Offset, Number, DayOfWeek and IsAfter are written whatever the kind. Day and Month
            // are written only for the fixed and floating kinds, each from its own pair of
            // controls.
            Date.Offset=(int)udOffset.Value;
            if (Date.Kind == DateKinds.Fixed) {
                Date.Day=(int)udDay.Value;
                Date.Month = cbMonth.SelectedIndex + 1;
            }

            if (Date.Kind == DateKinds.DayOfWeek) {
                Date.Day=(int)udDayDoW.Value;
                Date.Month = cbMonthDoW.SelectedIndex + 1;
            }

            Date.Number=cbNumber.SelectedIndex + 1;
            Date.DayOfWeek=cbDoW.SelectedIndex;
            Date.IsAfter=cbAfter.SelectedIndex == 1;
            

            DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btCancel_Click(object sender, EventArgs e) {
            this.Close();
        }

        private void rb_CheckedChanged(object sender, EventArgs e) {
            udOffset.Enabled = rbEasterBased.Checked;
            udDay.Enabled = rbFixed.Checked;
            cbMonth.Enabled = rbFixed.Checked;
            cbNumber.Enabled = rbDayOfWeek.Checked;
            cbDoW.Enabled = rbDayOfWeek.Checked;
            cbAfter.Enabled = rbDayOfWeek.Checked;
            udDayDoW.Enabled = rbDayOfWeek.Checked;
            cbMonthDoW.Enabled = rbDayOfWeek.Checked;
            cbAfter.Enabled = rbDayOfWeek.Checked;

            lbDesc.ForeColor = rbEasterBased.Checked ? SystemColors.WindowText : SystemColors.GrayText;
        }

        /// <summary>
        /// Rewrites the six ordinal entries (1 to 6) in wording that depends on the chosen weekday.
        /// </summary>
        private void cbDoW_SelectedIndexChanged(object sender, EventArgs e) {
            for (int i = 0; i <= 5; i++) {
                cbNumber.Items[i] = DateNames.Number(i + 1, cbDoW.SelectedIndex);
            }
        }

        /// <summary>
        /// Shows the ToString text of a FlexDate with this offset, built as a temporary object so
        /// Date is untouched until OK.
        /// </summary>
        private void udOffset_ValueChanged(object sender, EventArgs e) {
            FlexDate fl = new FlexDate();
            fl.Kind = DateKinds.EasterBased;
            fl.Offset = (int)udOffset.Value;
            lbDesc.Text = fl.ToString();
        }
    }
}
