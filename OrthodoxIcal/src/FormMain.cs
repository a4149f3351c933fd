/*
 * Keeps a list of calendar events in an owner-drawn, grouped list view and edits them through
 * dialogs. On load it prepares a per-user data folder, copies or replaces events.xml there from
 * the default folder, loads the events and fills the list. Each add, edit or delete changes the
 * Event objects in events.Items, saves them with SaveData and updates the list items whose Tag
 * holds the same Event. Groups come from event categories, with uncategorised events under one
 * fixed title, and the filter box rebuilds the list by title. The config object holds the last
 * export file name and is saved when the form closes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Diagnostics;
using System.IO;

namespace OrthodoxIcal
{
	public partial class FormMain: Form
	{
		/// <summary>
		/// Group header for events with an empty category; GetGroup matches by header, so a real
		/// category with this same text shares the group.
		/// </summary>
		private const string groupWithoutCatTitle = "Без категории";
		private Events events;
		private ConfigFiles.ConfigFile config;
		private CollapsibleListView lvEvents;
		
		/// <summary>
		/// DoubleBuffered is protected, so it is set through reflection; the list then paints
		/// off-screen first, which reduces flicker on repaint.
		/// </summary>
		private void SetDoubleBuffered(Control control)
		{
			typeof(Control).InvokeMember("DoubleBuffered", System.Reflection.BindingFlags.SetProperty | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic, null, control, new object[] { true });
		}
		
		public FormMain()
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();
			// Mono lays out a toolbar text box at its text box's preferred width, which is zero, so the
			// designer's width is kept as the minimum.
			tbFilter.TextBox.MinimumSize = new Size(100, 0);
			// Must follow InitializeComponent, since the list takes cmEvents and its bounds from
			// the designer's toolbar and labels.
			CreateListViewControl();
			SetDoubleBuffered(lvEvents);
			config = new ConfigFiles.ConfigFile("ZenreTro.com", "OrthodoxIcal");
		}
		
		/// <summary>
		/// Rebuilds the list from scratch: clears items, rebuilds groups, then adds each event
		/// whose title contains the filter text. An empty filter matches every title, and each
		/// AddEvent call sorts and selects the item it adds.
		/// </summary>
		private void UpdateList()
		{
			lvEvents.BeginUpdate();
			lvEvents.Items.Clear();
			UpdateGroups();
			for (int i = 0; i < events.Items.Count; i++)
			{
				// Both sides are lowered, so the filter "пасх" matches the title "Пасха".
				if (events.Items[i].Title.ToLower().Contains(tbFilter.Text.ToLower()))
					AddEvent(events.Items[i]);
			}
			UpdateEventButtons();			
			lvEvents.EndUpdate();
		}

		void sbAbout_Click(object sender, EventArgs e)
		{
			using FormAbout form = new FormAbout();
			form.ShowDialog();
		}
		
		void sbHelp_Click(object sender, EventArgs e)
		{
			Process.Start("help\\index.html");
		}
		
		void tbFilter_TextChanged(object sender, EventArgs e)
		{
			UpdateList();
		}
		
		void lvEvents_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
		{
			UpdateDescriptions();
			UpdateEventButtons();
		}
		
		private void UpdateDescriptions()
		{
			// Only the first selected item is read; MultiSelect is off.
			if (lvEvents.SelectedItems.Count > 0)
			{
				Event e = (Event)lvEvents.SelectedItems[0].Tag;
				lbStart.Text = e.Start.ToString();
				// The three kinds are checked separately; grey text marks a field that does not
				// apply to that kind.
				if (e.Kind == EventKinds.SingleDay)
				{
					lbEnd.Text = "в тот же день";
					lbEnd.ForeColor = SystemColors.GrayText;
					lbDayOfWeek.Text = "нет";
					lbDayOfWeek.ForeColor = SystemColors.GrayText;
				}
				if (e.Kind == EventKinds.Period)
				{
					lbEnd.Text = e.End.ToString();
					lbEnd.ForeColor = SystemColors.WindowText;
					lbDayOfWeek.Text = "нет";
					lbDayOfWeek.ForeColor = SystemColors.GrayText;
				}
				if (e.Kind == EventKinds.DayInPeriod)
				{
					lbEnd.Text = e.End.ToString();
					lbEnd.ForeColor = SystemColors.WindowText;
					lbDayOfWeek.Text = DateNames.Day((int)e.Day);
					lbDayOfWeek.ForeColor = SystemColors.WindowText;
				}
			}
			else
			{
				lbStart.Text = "событие не выбрано.";
				lbEnd.Text = "событие не выбрано.";
				lbDayOfWeek.Text = "событие не выбрано.";
			}
		}
		
		/// <summary>
		/// Toolbar buttons and context menu items follow the same rule, enabled only while an item
		/// is selected.
		/// </summary>
		private void UpdateEventButtons ()
		{
			sbEventEdit.Enabled = (lvEvents.SelectedItems.Count != 0);
			sbEventDelete.Enabled = (lvEvents.SelectedItems.Count != 0);
			miEventEdit.Enabled = (lvEvents.SelectedItems.Count != 0);
			miEventDelete.Enabled = (lvEvents.SelectedItems.Count != 0);
		}
		
		/// <summary>
		/// Tag holds the Event itself, so handlers reach the data straight from the list item.
		/// </summary>
		private void AddEvent (Event e)
		{
			ListViewItem item = new ListViewItem (e.Title);
			// GetGroup returns null when no group has this header, so callers rebuild groups
			// before adding.
			item.Group = GetGroup(e);
			item.Tag = e;
			lvEvents.Items.Add (item);
			lvEvents.Sort();
			item.Selected = true;
			item.Focused = true;
		}
		
		/// <summary>
		/// The dialog works on its own Data copy; the new event takes its values only on OK, so
		/// Cancel adds nothing.
		/// </summary>
		void sbEventAdd_Click(object sender, EventArgs e)
		{
			Event newEvent = new Event();
			using FormEvent form = new FormEvent();
			form.Data.Assign(newEvent);
			form.Cats = GetCats();
			if (form.ShowDialog() == DialogResult.OK)
			{
				newEvent.Assign(form.Data);
				events.Items.Add(newEvent);
				// Groups are rebuilt before AddEvent so that a new category already has its group
				// when the item is added.
				events.SaveData();
				UpdateGroups();
				AddEvent(newEvent);
			}
		}

		
		private void CreateListViewControl ()
		{
			lvEvents = new CollapsibleListView();
			lvEvents.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			lvEvents.ContextMenuStrip = cmEvents;
			lvEvents.FullRowSelect = true;
			// One headerless column in details view; lvEvents_DrawItem paints each row's text.
			lvEvents.HeaderStyle = ColumnHeaderStyle.None;
			lvEvents.HideSelection = false;
			lvEvents.MultiSelect = false;
			lvEvents.TabIndex = 2;
			lvEvents.View = View.Details;
			lvEvents.Columns.Add("");
			lvEvents.Parent = this;
			// Bounds are taken from the designer labels: the list starts 5 pixels below the
			// toolbar, ends at the "start" caption and keeps the same left margin on both sides.
			// For example, the designer sizes (643 wide, caption at x 7, y 389, toolbar bottom 33)
			// give a list at 7,38 sized 629×346.
			// The size handler is attached before SetBounds, so the column follows these bounds.
			lvEvents.ClientSizeChanged += new EventHandler(lvEvents_ClientSizeChanged);
			lvEvents.SetBounds(lbStartText.Left, tsButtons.Bottom + 5, ClientSize.Width - lbStartText.Left * 2, lbStartText.Top - tsButtons.Bottom - 5);
			lvEvents.ItemSelectionChanged += new ListViewItemSelectionChangedEventHandler (lvEvents_ItemSelectionChanged);

			// Double-click reuses the edit handler.
			lvEvents.DoubleClick += new System.EventHandler(sbEventEdit_Click);
			lvEvents.DrawItem += new DrawListViewItemEventHandler(lvEvents_DrawItem);
			
			lvEvents.OwnerDraw = true;
		}
		
		/// <summary>
		/// Selected rows use highlight colours while the list has focus and the control colour when
		/// it does not; then the title is drawn, followed by the notes in grey.
		/// </summary>
		void lvEvents_DrawItem(object sender, DrawListViewItemEventArgs e)
		{
			// Each colour is assigned only when it differs: every assignment invalidates the list, so
			// assigning on each paint would repaint it without end.
			if (e.Item.Selected && e.Item.ListView.Focused)
			{
				if (e.Item.BackColor != SystemColors.Highlight) e.Item.BackColor = SystemColors.Highlight;
				if (e.Item.ForeColor != SystemColors.HighlightText) e.Item.ForeColor = SystemColors.HighlightText;
			}
			else
				if (e.Item.Selected && !e.Item.ListView.Focused)
				{
					if (e.Item.BackColor != SystemColors.Control) e.Item.BackColor = SystemColors.Control;
					if (e.Item.ForeColor != e.Item.ListView.ForeColor) e.Item.ForeColor = e.Item.ListView.ForeColor;
				}
				else
				{
					if (e.Item.BackColor != e.Item.ListView.BackColor) e.Item.BackColor = e.Item.ListView.BackColor;
					if (e.Item.ForeColor != e.Item.ListView.ForeColor) e.Item.ForeColor = e.Item.ListView.ForeColor;
				}
			
			Event evt = (Event)e.Item.Tag;

			// The title is measured first so the notes start 5 pixels past it; a 120-pixel title
			// at left 0 puts the notes at x 125.
			Size size = e.Graphics.MeasureString(evt.Title, this.Font).ToSize();
			e.DrawBackground();
			using (Brush brush = new SolidBrush(e.Item.ForeColor))
				e.Graphics.DrawString(evt.Title, this.Font, brush, e.Bounds);
			
			// Notes are drawn only when non-empty, in a box as wide as their measured text plus 5
			// and as tall as the row.
			if (evt.Notes != "")
			{
				int left = e.Bounds.Left + size.Width + 5;
				size = e.Graphics.MeasureString(evt.Notes, this.Font).ToSize();
				Rectangle r = new Rectangle(left, e.Bounds.Top, size.Width + 5, e.Bounds.Height);
				e.Graphics.DrawString(evt.Notes, this.Font, SystemBrushes.GrayText, r);
			}

		}
		
		/// <summary>
		/// Groups are built from all events, not just the filtered ones, sorted by name. Old group
		/// objects are discarded, so every existing item is assigned its new group afterwards.
		/// </summary>
		private void UpdateGroups ()
		{
			List<string> cats = new List<string>();
			string cat;
			foreach (Event e in events.Items)
			{
				cat = e.Cat;
				if (cat == "")
					cat = groupWithoutCatTitle;
				if (!cats.Contains(cat))
					cats.Add(cat);
			}
			cats.Sort();
			lvEvents.BeginUpdate();
			lvEvents.Groups.Clear();
			ListViewGroup lvg;
			foreach (string s in cats)
			{
				lvg = new ListViewGroup(s);
				lvEvents.Groups.Add(lvg);
			}
			lvEvents.MakeGroupsCollapse();
			foreach (ListViewItem lvi in lvEvents.Items)
			{
				Event e = (Event)lvi.Tag;
				lvi.Group = GetGroup(e);
			}
			lvEvents.EndUpdate();
		}

		/// <summary>
		/// Linear search by header; the first match wins.
		/// </summary>
		private ListViewGroup GetGroup (Event e)
		{
			string gt = e.Cat;
			if (gt == "")
				gt = groupWithoutCatTitle;
			for (int i = 0; i < lvEvents.Groups.Count; i++)
			{
				if (lvEvents.Groups[i].Header == gt)
					return lvEvents.Groups[i];
			}
			return null;
		}
		
		/// <summary>
		/// Distinct non-empty categories, sorted; unlike UpdateGroups it leaves out the
		/// uncategorised title.
		/// </summary>
		private List<string> GetCats ()
		{
			List<string> cats = new List<string>();
			foreach (Event e in events.Items)
			{
				if ((e.Cat != "") && (cats.IndexOf(e.Cat) == -1))
					cats.Add(e.Cat);
			}
			cats.Sort();
			return cats;
		}
		
		/// <summary>
		/// Edits the Event held in the item's Tag, so the list item and events.Items see the same
		/// change.
		/// </summary>
		void sbEventEdit_Click(object sender, EventArgs e)
		{
			if (lvEvents.SelectedItems.Count > 0)
			{
				Event evt = (Event) lvEvents.SelectedItems[0].Tag;
				using FormEvent form = new FormEvent();
				form.Data.Assign(evt);
				form.Cats = GetCats();
				if (form.ShowDialog() == DialogResult.OK)
				{
					evt.Assign(form.Data);
					// The item keeps its place in the events list; only its text changes, and sorting
					// again moves it to its new position. Groups are rebuilt after the sort, because
					// the new category may have no group yet and Mono sorts the list again as each
					// item's group is set, which would skip an item that is out of place.
					lvEvents.SelectedItems[0].Text = evt.Title;
					lvEvents.Sort();
					UpdateGroups();
					// After the re-sort, the edited item is scrolled into view.
					lvEvents.EnsureVisible(lvEvents.SelectedIndices[0]);
					UpdateDescriptions();
					events.SaveData();
				}
			}
		}
		
		/// <summary>
		/// Removes the event from both the data and the list, then saves; groups are not rebuilt.
		/// </summary>
		void sbEventDelete_Click(object sender, EventArgs e)
		{
			if (lvEvents.SelectedItems.Count > 0)
			{
				Event evt = (Event) lvEvents.SelectedItems[0].Tag;
				if (MessageBox.Show(String.Format("Удалить событие \"{0}\"?", lvEvents.SelectedItems[0].Text), "Подтверждение", MessageBoxButtons.YesNo) == DialogResult.Yes)
				{
					events.Items.Remove(evt);
					lvEvents.Items.Remove(lvEvents.SelectedItems[0]);
					events.SaveData();
				}
			}
		}

		/// <summary>
		/// The export dialog gets the same events object; the last file name is read from config
		/// before it opens and stored after it closes, whatever the result.
		/// </summary>
		void sbExport_Click(object sender, EventArgs e)
		{
			using FormExport form = new FormExport();
			form.Cats = GetCats();
			// GetCats leaves this title out, so it is added here for uncategorised events without
			// a duplicate.
			if (!form.Cats.Contains(groupWithoutCatTitle))
				form.Cats.Add(groupWithoutCatTitle);
			form.Cats.Sort();
			form.GroupWithoutCatTitle = groupWithoutCatTitle;
			form.Filename = config.GetOption("export.filename", "");
			form.events = this.events;
			form.ShowDialog();
			config.SetOption("export.filename", form.Filename);
		}
		
		void lvEvents_ClientSizeChanged(object sender, EventArgs e)
		{
			// A client width of 625 gives a column 620 wide.
			lvEvents.Columns[0].Width = lvEvents.ClientSize.Width - 5;
		}
		
		void FormMain_FormClosed(object sender, FormClosedEventArgs e)
		{
			config.SaveConfig();
		}
		
		/// <summary>
		/// KeyPreview is on, so the form sees these keys first. Each shortcut needs no modifier
		/// except Alt+F1, and each goes through its button's click.
		/// </summary>
		void FormMain_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.Modifiers == Keys.None && e.KeyCode == Keys.Insert)
				sbEventAdd.PerformClick();
			if (e.Modifiers == Keys.None && e.KeyCode == Keys.Enter)
				sbEventEdit.PerformClick();
			if (e.Modifiers == Keys.None && e.KeyCode == Keys.Delete)
				sbEventDelete.PerformClick();
			if (e.Modifiers == Keys.None && e.KeyCode == Keys.F3)
				sbPreview.PerformClick();
			if (e.Modifiers == Keys.None && e.KeyCode == Keys.F9)
				sbExport.PerformClick();
			if (e.Modifiers == Keys.None && e.KeyCode == Keys.F1)
				sbHelp.PerformClick();
			if (e.Modifiers == Keys.Alt && e.KeyCode == Keys.F1)
				sbAbout.PerformClick();
		}
		
		/// <summary>
		/// Selects the uncategorised event whose start date, computed for the current year, comes
		/// earliest. The threshold starts at 1 January of next year so any date this year
		/// qualifies, and the strict &lt; keeps the first of equal dates. If no event matches,
		/// nothing is selected.
		/// </summary>
		private void SelectFirstItem ()
		{
			DateTime dtNext = new DateTime(DateTime.Now.Year + 1, 1, 1);
			ListViewItem item1 = null;
			foreach (ListViewItem item in lvEvents.Items)
			{
				Event evt = (Event)item.Tag;
				if (evt.Cat == "")
				{
					if (evt.Start.GetDate(DateTime.Now.Year) < dtNext)
					{
						dtNext = evt.Start.GetDate(DateTime.Now.Year);
						item1 = item;
					}
				}
			}
			if (item1 != null)
			{
				item1.Selected = true;
				item1.Focused = true;
			}
		}
		
		private void FormMain_Load(object sender, EventArgs e)
		{
			config.AddForm(this);
			this.Font = SystemFonts.MessageBoxFont;
			// The font is set before this, so the value column sits just right of the widest
			// caption at its new size.
			int w = Math.Max(lbStartText.Width, Math.Max(lbEndText.Width, lbDayOfWeekText.Width));
			lbStart.Left = lbEnd.Left = lbDayOfWeek.Left = lbStartText.Left + w;
			// в папке пользователя создать папку
			string path = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\ZenreTro.com\\OrthodoxIcal";
			if (!Directory.Exists(path))
				Directory.CreateDirectory (path);
			// скопировать events.xml
			string destination = path + "\\events.xml";
			// GetLastWriteTime returns an early fixed time for a missing file instead of throwing,
			// so on first run the prompt appears; if it is declined, the copy below still happens.
			DateTime created = File.GetLastWriteTime (destination);
			DateTime modified = File.GetLastWriteTime("default\\events.xml");
			
			// если development-версия на диске новее, чем в папке Application Data,
			// предложить заменить на новую версию
			if (created < modified)
				if (MessageBox.Show("Программа обнаружила обновленный список событий.\nЗаменить текущий список новым?", "Подтверждение", MessageBoxButtons.YesNo) == DialogResult.Yes)
					File.Copy("default\\events.xml", destination, true);
			
			// если файла events.xml в папке Application Data нет, то скопировать
			if (!File.Exists(destination))
				File.Copy("default\\events.xml", destination);
			
			// загружать события
			events = new Events(destination);
			events.LoadData();
			UpdateList();
			// The comparer is attached only after the first fill, then the list is sorted once
			// with it before the first item is chosen.
			lvEvents.ListViewItemSorter = new ListViewItemComparer();
			lvEvents.Sort();
			this.SelectFirstItem();
		}

		void sbPreview_Click(object sender, EventArgs e)
		{
			using FormCalendar form = new FormCalendar(events);
			// The calendar window is registered with config, as this form is on load.
			config.AddForm(form);
			form.ShowDialog();
		}
	}
}
