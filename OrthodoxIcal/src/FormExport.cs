/*
 * A dialog that exports one category of events for one year to an .ics file. The caller sets
 * events, Cats and GroupWithoutCatTitle before showing it. Load lists the categories and selects
 * the first, and each selection change rebuilds the target path from that category and the year.
 * Export passes the selected category, year, combine flag and separator to events.CreateIcsFile,
 * then reports the outcome.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace OrthodoxIcal {
	public partial class FormExport : Form {
		public Events events;

		public string Filename {
			get { return tbFilename.Text; }
			set { tbFilename.Text = value; }
		}
		public int Year {
			get { return (int) udYear.Value; }
			set { udYear.Value = (Decimal) value; }
		}
		public List<string> Cats = new List<string>();
		/// <summary>
		/// List entry that stands for events without a category; choosing it exports with an empty
		/// category string.
		/// </summary>
		public string GroupWithoutCatTitle = "";

		public FormExport() {
			InitializeComponent();
			Font = SystemFonts.MessageBoxFont;
		}
		private void FormExport_Load(object sender, EventArgs e) {
			// Set before items are added, because selecting index 0 raises SelectedIndexChanged
			// and UpdateFilename puts this year into the path.
			this.udYear.Value = DateTime.Now.Year;
			foreach (string cat in Cats) {
				lxCats.Items.Add(cat);
			}
			if (lxCats.Items.Count != 0) {
				lxCats.SelectedIndex = 0;
			}
		}
		private void btOk_Click(object sender, EventArgs e) {
			string cat = (string)lxCats.SelectedItem;
			if (cat == GroupWithoutCatTitle) {
				cat = "";
			}
			List<string> selCats = new List<string>();
			selCats.Add(cat);

			bool success = true;
			try {
				events.CreateIcsFile(Filename, Year, selCats, cxCombineEvents.Checked, tbSplitter.Text);
			} catch {
				success = false;
			}
			if(success) {
				MessageBox.Show("Экспорт событий успешно завершён!", "Информация");
				System.Diagnostics.Process.Start("explorer.exe", "/select,\"" + Filename + "\"");
			} else {
				MessageBox.Show("При экспорте событий произошла ошибка! Проверьте имя файла и все выбранные параметры.", "Информация");
			}
		}
		private void btFilenameSelect_Click(object sender, EventArgs e) {
			sfFile.FileName = tbFilename.Text;
			if(sfFile.ShowDialog() == DialogResult.OK) {
				tbFilename.Text = sfFile.FileName;
			}
		}
		private void FormExport_HelpButtonClicked(object sender, CancelEventArgs e) {
			// Cancelling stops the form entering the help-cursor mode; the page opens instead.
			e.Cancel = true;
			System.Diagnostics.Process.Start("help\\export.html");
		}
		private void FormExport_KeyDown(object sender, KeyEventArgs e) {
			if(e.Modifiers == 0 && e.KeyCode == Keys.F1) {
				System.Diagnostics.Process.Start("help\\export.html");
			}
		}
		private void UpdateFilename() {
			// По умолчанию
			string cat = "События";
			if(lxCats.SelectedIndex != -1) {
				cat = (string) lxCats.SelectedItem;
			}
			int year = (int) udYear.Value;

			// An empty box gets a path in the Personal folder only so GetDirectoryName has a
			// directory to keep; the name is then replaced, e.g. category "Feasts", year 2024
			// gives "<dir>\Feasts (2024).ics".
			if(tbFilename.Text == "") {
				tbFilename.Text = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "text.ics");
			}
			string dir = Path.GetDirectoryName(tbFilename.Text);
			tbFilename.Text = Path.Combine(dir, cat + " (" + year + ").ics");
		}

		private void lxCats_SelectedIndexChanged(object sender, EventArgs e) {
			UpdateFilename();
		}

		private void cxCombineEvents_CheckedChanged(object sender, EventArgs e) {
			// The separator only matters when events are combined, so its controls follow the
			// checkbox.
			lbSplitter.Enabled = cxCombineEvents.Checked;
			tbSplitter.Enabled = cxCombineEvents.Checked;
		}
	}
}
