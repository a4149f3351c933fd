/*
 * Dialog that edits an Event held in Data, which the caller fills, together with Cats, before
 * showing it. On Load the event's fields are copied into the controls. After that, every text or
 * radio change writes straight back into Data and refreshes the date labels. Clicking an active
 * date or weekday label opens FormDate or FormDay on the current value, and the result is stored
 * only when that dialog returns OK.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace OrthodoxIcal
{
	public partial class FormEvent : Form
	{
		/// <summary>
		/// Handlers write into this object on each change, so it holds the edits even if the dialog
		/// is cancelled.
		/// </summary>
		public Event Data = new Event();
		/// <summary>
		/// Suggestions for the category box, read only during Load, so set them before showing the
		/// form.
		/// </summary>
		public List<String> Cats = new List<String>();

		public FormEvent()
		{
			InitializeComponent();
			this.Font = SystemFonts.MessageBoxFont;
		}
		private void btOk_Click(object sender, EventArgs e)
		{
            this.DialogResult = DialogResult.OK;
            this.Close();
		}
		private void frEvent_Load(object sender, EventArgs e)
		{
            this.tbTitle.Text = Data.Title;
            this.cbCat.Text = Data.Cat;
            this.tbNotes.Text = Data.Notes;
            // Checking a radio raises its CheckedChanged handler, which resets Data.Kind to the
            // same value and refreshes the labels.
            switch(Data.Kind)
            {
                case EventKinds.SingleDay: rbSingleDay.Checked = true; break;
                case EventKinds.Period: rbPeriod.Checked = true; break;
                case EventKinds.DayInPeriod: rbDayInPeriod.Checked = true; break;
            }
            // Needed because the designer already checks rbSingleDay, so a SingleDay event changes
            // no radio state and raises no handler to fill the labels.
            UpdateDescriptions();
            cbCat.Items.Clear();
            foreach(String S in this.Cats)
            {
                cbCat.Items.Add(S);
            }
		}
		/// <summary>
		/// Labels that can be edited for the current Kind look like links (highlight color, hand
		/// cursor), and the others are grayed with placeholder text; the click handlers check Kind
		/// the same way.
		/// </summary>
		private void UpdateDescriptions()
		{
            lbEventStart.Text = Data.Start.ToString();
            lbEventStart.ForeColor = SystemColors.Highlight;
            lbEventStart.Cursor = Cursors.Hand;
            if((Data.Kind == EventKinds.Period) || (Data.Kind == EventKinds.DayInPeriod))
            {
                lbEventEnd.ForeColor = SystemColors.Highlight;
                lbEventEnd.Cursor = Cursors.Hand;
                lbEventEnd.Text = Data.End.ToString();
            }
            else
            {
                lbEventEnd.ForeColor = SystemColors.GrayText;
                lbEventEnd.Cursor = Cursors.Default;
                lbEventEnd.Text = "в тот же день";
            }
            if(Data.Kind == EventKinds.DayInPeriod)
            {
                lbDayOfWeek.ForeColor = SystemColors.Highlight;
                lbDayOfWeek.Cursor = Cursors.Hand;
                // Passes the DayOfWeek number, where Sunday is 0.
                lbDayOfWeek.Text = DateNames.Day((int)Data.Day);
            }
            else
            {
                lbDayOfWeek.ForeColor = SystemColors.GrayText;
                lbDayOfWeek.Cursor = Cursors.Default;
                lbDayOfWeek.Text = "нет";
            }
		}
		private void tbTitle_TextChanged(object sender, EventArgs e)
		{
            Data.Title = tbTitle.Text;
		}
		private void cbCat_TextChanged(object sender, EventArgs e)
		{
            Data.Cat = cbCat.Text;
		}
		private void FormEvent_KeyDown(object sender, KeyEventArgs e)
		{
			if(e.Modifiers == Keys.None && e.KeyCode == Keys.F1)
			{
				// Relative path, so it resolves against the process's current directory.
				System.Diagnostics.Process.Start("help\\event.html");
			}
		}
		private void FormEvent_HelpButtonClicked(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Cancelling skips the built-in help cursor mode and opens the same page as F1.
			e.Cancel = true;
			System.Diagnostics.Process.Start("help\\event.html");
		}

		private void rbSingleDay_CheckedChanged(object sender, EventArgs e)
		{
            // Changing the kind switches which of the end and weekday labels are active.
            Data.Kind = EventKinds.SingleDay;
            UpdateDescriptions();
		}
		private void rbPeriod_CheckedChanged(object sender, EventArgs e)
		{
            Data.Kind = EventKinds.Period;
            UpdateDescriptions();
		}
		private void rbDayInPeriod_CheckedChanged(object sender, EventArgs e)
		{
            Data.Kind = EventKinds.DayInPeriod;
            UpdateDescriptions();
		}
		private void lbEventStart_Click(object sender, EventArgs e)
		{
            using FormDate fr = new FormDate();
            fr.Date.Assign(Data.Start);
            fr.ShowDialog();
            // Data.Start takes the picked date only on OK; otherwise it stays as it was.
            if(fr.DialogResult == DialogResult.OK)
            {
                Data.Start.Assign(fr.Date);
                UpdateDescriptions();
            }
		}
		private void lbEventEnd_Click(object sender, EventArgs e)
		{
            // For single-day events the end label is grayed, and clicks on it do nothing.
            if((Data.Kind == EventKinds.Period) || (Data.Kind == EventKinds.DayInPeriod))
            {
                using FormDate fr = new FormDate();
                fr.Date.Assign(Data.End);
                fr.ShowDialog();
                if(fr.DialogResult == DialogResult.OK)
                {
                    Data.End.Assign(fr.Date);
                    UpdateDescriptions();
                }
            }
		}
		private void lbDayOfWeek_Click(object sender, EventArgs e)
		{
            if(Data.Kind == EventKinds.DayInPeriod)
            {
                using FormDay fr = new FormDay();
                // FormDay converts this enum value to its Monday-first list row.
                fr.Day = Data.Day;
                fr.ShowDialog();
                if(fr.DialogResult == DialogResult.OK)
                {
                    Data.Day = fr.Day;
                    UpdateDescriptions();
                }
            }
		}
		private void tbNotes_TextChanged(object sender, EventArgs e)
		{
			// Like title and category, notes are written through on every keystroke.
			Data.Notes = tbNotes.Text;
		}
	}
}
