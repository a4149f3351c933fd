/*
 * Shows a year of events as a grid of Monday-to-Sunday weeks, with one bordered, coloured box per
 * event under each date. On load and on every year change, PrepareData rebuilds the cells array
 * from the Events collection and reports the row count and the largest cell, which together size
 * the SimpleGrid. The grid then calls grid_DrawCell for each cell, which reads that same array.
 * Month and Day hold the selected date: grid_SelectionChange keeps them and GoToDate restores them
 * after the year changes, so the same calendar date stays selected. Year must be set before
 * PrepareData runs, because every date is computed from it.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System;

namespace OrthodoxIcal {
    public partial class FormCalendar : Form {
        /// <summary>
        /// Event list given by the caller; PrepareData reads it again on every rebuild.
        /// </summary>
        Events events;

        public FormCalendar(Events e) {
            InitializeComponent();

            this.events = e;

            // Set after InitializeComponent, so this font replaces the designer font and is the
            // one grid_DrawCell and the row-height sums measure with.
            this.Font = SystemFonts.MessageBoxFont;
        }

        int year;

        /// <summary>
        /// Values outside 1900–2099 are dropped without error, leaving year and the labels as they
        /// were. An accepted value re-centres the year label and puts each arrow 10 pixels from it;
        /// e.g. with a client width of 609 and a label 35 wide, the label's left is (609 − 35) / 2
        /// = 287, and the next-year arrow starts at 287 + 35 + 10 = 332.
        /// </summary>
        public int Year {
            get { return year; }
            set {
                if ((value >= 1900) && (value < 2100)) {
                    year = value;

                    lbYear.Text = year.ToString();
                    lbYear.Left = (this.ClientSize.Width - lbYear.Width) / 2;
                    lbPrevYear.Left = lbYear.Left - lbPrevYear.Width - 10;
                    lbNextYear.Left = lbYear.Right + 10;
                }
            }
        }

        /// <summary>
        /// Category-to-colour map; it is never cleared, so a category keeps its colour across year
        /// changes.
        /// </summary>
        Dictionary<string, Color> colors = new Dictionary<string, Color>();
        /// <summary>
        /// Gives each category a colour in the order it is first seen, and repeated calls keep that
        /// colour. The ninth and every later category share the default colour.
        /// </summary>
        private Color GetColor(string cat) {
            if (colors.ContainsKey(cat)) return colors[cat];

            Color result;
            switch (colors.Count) {
                case 0:
                    result = Color.FromArgb(254, 240, 206);
                    break;
                case 1:
                    result = Color.FromArgb(229, 245, 215);
                    break;
                case 2:
                    result = Color.FromArgb(201, 247, 241);
                    break;
                case 3:
                    result = Color.FromArgb(198, 217, 240);
                    break;
                case 4:
                    result = Color.FromArgb(236, 228, 241);
                    break;
                case 5:
                    result = Color.FromArgb(252, 228, 214);
                    break;
                case 6:
                    result = Color.FromArgb(250, 208, 225);
                    break;
                case 7:
                    result = Color.FromArgb(242, 242, 242);
                    break;
                default:
                    result = Color.FromArgb(169, 155, 189);
                    break;
            }

            colors.Add(cat, result);
            return result;
        }

        /// <summary>
        /// 54 weeks by 7 days. The grid starts on the Monday on or before 1 January, so it can hold
        /// up to 6 days before the year plus 366 days in it; 372 days run past 53 weeks (371),
        /// hence 54 rows. Only the first rowsCount rows are shown.
        /// </summary>
        CalendarCell[,] cells = new CalendarCell[54, 7];

        #region SimpleGrid

        /// <summary>
        /// Paints one cell: the day and month name on the first line, then each item as a bordered
        /// box stacked below it. Days from neighbouring years are greyed. The row height set in
        /// FormCalendar_Load leaves room for the date line plus the largest item count, each item
        /// taking its text height plus 3.
        /// </summary>
        private void grid_DrawCell(object sender, DrawCellEventArgs e) {
            CalendarCell c = cells[e.Row, e.Col];

            string datestr = c.Date.Day.ToString() + ' ' + DateNames.Month(c.Date.Month);

            Color foreColor = SystemColors.WindowText;
            Color backColor = SystemColors.Window;

            if (e.State == DrawState.Selected) {
                foreColor = SystemColors.HighlightText;
                backColor = SystemColors.Highlight;
            }

            if (c.Date.Year != year) {
                foreColor = SystemColors.GrayText;
            }

            TextRenderer.DrawText(e.Graphics, datestr, this.Font, e.Rect, foreColor, backColor, TextFormatFlags.EndEllipsis);

            // Running top offset for the next item box; it starts just below the date line and
            // grows by each item's text height plus 3.
            int datestrHeight = TextRenderer.MeasureText(datestr, this.Font).Height + 1;
            int eventHeight;
            Rectangle r, r2;
            Brush b;

            for (int i = 0; i < c.Items.Count; i++) {
                eventHeight = TextRenderer.MeasureText(c.Items[i].Title, this.Font).Height;

                backColor = c.Items[i].Color;
                // Border and text use a darker shade of the item's fill.
                foreColor = ControlPaint.Dark(backColor);

                r = new Rectangle(e.Rect.Left + 1, e.Rect.Top + datestrHeight, e.Rect.Width - 3, eventHeight + 1);
                using (Pen pen = new Pen(foreColor))
                    e.Graphics.DrawRectangle(pen, r);

                r2 = new Rectangle(e.Rect.Left + 2, e.Rect.Top + datestrHeight + 1, e.Rect.Width - 4, eventHeight);
                using (Brush fill = new SolidBrush(backColor))
                    e.Graphics.FillRectangle(fill, r2);
                // Paints the four corner pixels of the border with the selection colour when the
                // cell is selected, otherwise with the item fill, at alpha 200, softening the
                // box's corners.
                b = new SolidBrush(Color.FromArgb(200, e.State == DrawState.Selected ? (SystemColors.Highlight) : backColor));
                e.Graphics.FillRectangle(b, r.Left, r.Top, 1, 1);
                e.Graphics.FillRectangle(b, r.Left, r.Bottom, 1, 1);
                e.Graphics.FillRectangle(b, r.Right, r.Top, 1, 1);
                e.Graphics.FillRectangle(b, r.Right, r.Bottom, 1, 1);
                b.Dispose();

                TextRenderer.DrawText(e.Graphics, c.Items[i].Title, this.Font, new Rectangle(e.Rect.Left + 2, e.Rect.Top + datestrHeight + 1, e.Rect.Width - 4, eventHeight), foreColor, backColor, TextFormatFlags.EndEllipsis);
                datestrHeight += eventHeight + 3;
            }
        }

        #endregion

        /// <summary>
        /// Rebuilds all 54 × 7 cells from scratch, so items from the previous year are dropped,
        /// then places every event. maxItems returns the largest item count in any cell (0 with no
        /// events). rowsCount returns the number of weeks up to and including the one holding 31
        /// December.
        /// </summary>
        private void PrepareData(out int maxItems, out int rowsCount) {
            Dictionary<DateTime, CalendarCell> dateItemsMap = new Dictionary<DateTime, CalendarCell>();

            DateTime dt = new DateTime(year, 1, 1);
            DateTime lastDay = new DateTime(year, 12, 31);

            // Steps back to a Monday so that each row is a Monday-to-Sunday week.
            while (dt.DayOfWeek != DayOfWeek.Monday) {
                dt=dt.AddDays(-1);
            }
            int row = 0;
            for (int r = 0; r < cells.GetLength(0); r++) {
                for (int c = 0; c < cells.GetLength(1); c++) {
                    cells[r, c] = new CalendarCell();
                    cells[r, c].Date = dt;
                    // Records the row holding 31 December; e.g. when 1 January is a Monday in a
                    // non-leap year, 31 December is day 364, in row 52, giving 53 rows.
                    if (dt == lastDay) {
                        row = r;
                    }
                  
                    dt = dt.AddDays(1);
                    // Each date is added once, so Add never meets a duplicate key; the map lets
                    // events find their cell by date.
                    dateItemsMap.Add(cells[r, c].Date, cells[r, c]);
                }
            }

            int maxRows = 0;

            for (int i = 0; i < events.Items.Count; i++) {
                DateTime dates = events.Items[i].Start.GetDate(year);
                DateTime datee = events.Items[i].End.GetDate(year);
                EventKinds ekind = events.Items[i].Kind;

                // An end earlier than the start means the span runs into the next year, so the end
                // is taken from year + 1; e.g. a fixed span from 25 December to 7 January ends in
                // January of the following year.
                if (dates > datee) {
                    datee = events.Items[i].End.GetDate(year+1);
                }

                if (ekind == EventKinds.SingleDay) {
                    // Dates outside the shown weeks are skipped rather than looked up.
                    if (dateItemsMap.ContainsKey(dates)) {
                        CalendarCell cc = dateItemsMap[dates];

                        cc.AddItem(events.Items[i].Title, GetColor(events.Items[i].Cat));

                        maxRows = Math.Max(maxRows, cc.Items.Count);
                    }
                }

                if (ekind == EventKinds.Period) {
                    while (dates <= datee) {
                        if (dateItemsMap.ContainsKey(dates)) {
                            CalendarCell cc = dateItemsMap[dates];

                            cc.AddItem(events.Items[i].Title, GetColor(events.Items[i].Cat));

                            maxRows = Math.Max(maxRows, cc.Items.Count);
                        }

                        dates = dates.AddDays(1);
                    }
                }

                // Like Period, but only days whose weekday equals the event's Day get the item.
                if (ekind == EventKinds.DayInPeriod) {
                    while (dates <= datee) {
                        if (dates.DayOfWeek == events.Items[i].Day) {
                            if (dateItemsMap.ContainsKey(dates)) {
                                CalendarCell cc = dateItemsMap[dates];

                                cc.AddItem(events.Items[i].Title, GetColor(events.Items[i].Cat));

                                maxRows = Math.Max(maxRows, cc.Items.Count);
                            }
                        }

                        dates = dates.AddDays(1);
                    }
                }
            }


            maxItems = maxRows;
            // row is 0-based, so one is added to make a count.
            rowsCount = row + 1;
        }

        /* ============================================================ */
        /*  Основной код                                                */
        /* ============================================================ */

        SimpleGrid grid;

        /// <summary>
        /// Month and Day are set first so that GoToDate selects today. The bold font is set before
        /// Year, so the centring in the Year setter uses the bold label width. The grid is built
        /// after PrepareData because its row count and height come from it.
        /// </summary>
        private void FormCalendar_Load(object sender, EventArgs e) {
            Month = DateTime.Now.Month;
            Day = DateTime.Now.Day;

            lbYear.Font = new Font(SystemFonts.MessageBoxFont, FontStyle.Bold);
            Year = DateTime.Now.Year;
            int maxItems;
            int rowsCount;
            PrepareData(out maxItems, out rowsCount);

            grid = new SimpleGrid();
            this.Controls.Add(grid);
            // The grid's side margin equals the gap between the close button and the form's right
            // edge. Vertically it spans from 10 pixels below the year label to 10 pixels above the
            // button.
            int left = this.ClientSize.Width-btClose.Right;
            grid.SetBounds(left, lbYear.Bottom + 10,this.ClientSize.Width-(left*2) , btClose.Top - lbYear.Bottom - 20);
            grid.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top;
            grid.ColsCount = 7;
            grid.RowsCount = rowsCount;
            // Room for the date line plus maxItems items, each one text line plus 3 pixels,
            // matching the steps in grid_DrawCell.
            grid.RowHeight = (maxItems + 1) * (TextRenderer.MeasureText("Событие", this.Font).Height + 3);
            grid.DrawCellEvent += new DrawCellEventHandler(grid_DrawCell);
            grid.SelectionChange += new EventHandler(grid_SelectionChange);
            grid.Focus();
            SendKeys.Send("{DOWN}");
            GoToDate();
        }

        /// <summary>
        /// Selected month and day, kept without a year so the same date can be found again after
        /// the year changes.
        /// </summary>
        int Month, Day;

        /// <summary>
        /// Selects the cell for Month/Day in the current year and scrolls so that the week before
        /// it also shows (row 0 stays at the top). The Year check skips greyed days from
        /// neighbouring years. If no cell matches, e.g. 29 February in a non-leap year, the
        /// selection is left as it was.
        /// </summary>
        private void GoToDate() {
            for (int r = 0; r < grid.RowsCount; r++) {
                for (int c = 0; c < grid.ColsCount; c++) {
                    CalendarCell cc = cells[r, c];

                    if (cc.Date.Month == Month) {
                        if (cc.Date.Day == Day) {
                            if (cc.Date.Year == Year) {
                                grid.TopRow = r==0?0:r-1;

                                grid.SelectedRow = r;
                                grid.SelectedCol = c;
                            }
                        }
                    }

                }
            }
        }

        /// <summary>
        /// Remembers the selected date. A greyed day from the previous year is stored as 1 January
        /// and one from the next year as 31 December, so GoToDate stays inside the year.
        /// </summary>
        private void grid_SelectionChange(object sender, EventArgs e) {
            CalendarCell cc = cells[grid.SelectedRow, grid.SelectedCol];

            if (cc.Date.Year == year) {
                Month = cc.Date.Month;
                Day = cc.Date.Day;
            } else {
                if (cc.Date.Year < year) {
                    Month = 1;
                    Day = 1;
                }
                else {
                    Month = 12;
                    Day = 31;
                }
            }
        }

        /// <summary>
        /// Rebuilds the cells for the current year, then resizes the grid to the new row count and
        /// the new largest cell; grid_DrawCell reads the rebuilt array directly.
        /// </summary>
        private void UpdateCalendar() {
            int maxItems;
            int rowsCount;
            PrepareData(out maxItems, out rowsCount);
            grid.RowsCount = rowsCount;
            grid.RowHeight = (maxItems + 1) * (TextRenderer.MeasureText("Событие", this.Font).Height + 3);
        }

        /// <summary>
        /// At the 1900 bound, the Year setter leaves the year unchanged, so this just rebuilds the
        /// same year.
        /// </summary>
        private void lbPrevYear_Click(object sender, EventArgs e) {
            Year--;

            UpdateCalendar();
            GoToDate();
        }

        private void lbNextYear_Click(object sender, EventArgs e) {
            Year++;

            UpdateCalendar();
            GoToDate();
        }

        /// <summary>
        /// The form sees keys before the grid because KeyPreview is set in the designer. Alt+Left
        /// and Alt+Right act like the arrow labels, and F1 opens the help page by a path relative
        /// to the working directory.
        /// </summary>
        private void FormCalendar_KeyDown(object sender, KeyEventArgs e) {
            if (e.Modifiers == Keys.Alt && e.KeyCode == Keys.Left) {
                lbPrevYear_Click(this,new EventArgs());
            }

            if (e.Modifiers == Keys.Alt && e.KeyCode == Keys.Right) {
                lbNextYear_Click(this, new EventArgs());
            }

            if (e.Modifiers == Keys.None && e.KeyCode == Keys.F1) {
                System.Diagnostics.Process.Start("help\\preview.html");
            }
        }

    }
}
