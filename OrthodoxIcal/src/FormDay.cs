/*
 * Modal weekday picker that shows a Monday-first list and converts the selected row to and from
 * the Sunday-first DayOfWeek enum.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace OrthodoxIcal
{
	public partial class FormDay : Form
	{
		public FormDay()
		{
			InitializeComponent();
		}

        public DayOfWeek Day
		{
			get
			{
				// Row 6 is Sunday, which DayOfWeek numbers 0; other rows shift by one, so row 2
				// (Wednesday) gives 3, and no selection (-1) also gives 0.
				if(lxDays.SelectedIndex == 6) return DayOfWeek.Sunday;
				return (DayOfWeek) (lxDays.SelectedIndex + 1);
			}
			set
			{
				// Inverse mapping: Sunday (0) selects the last row, and Friday (5) selects row 4.
				if((int)value == 0)
				{
                    lxDays.SelectedIndex = 6;
					return;
				}
				lxDays.SelectedIndex = (int) value - 1;
			}
		}

		private void FormDay_Load(object sender, EventArgs e)
		{
			this.Font = SystemFonts.MessageBoxFont;
		}
		private void btOk_Click(object sender, EventArgs e)
		{
            this.DialogResult = DialogResult.OK;
		}
		private void btCancel_Click(object sender, EventArgs e)
		{
            this.DialogResult = DialogResult.Cancel;
		}
	}
}
