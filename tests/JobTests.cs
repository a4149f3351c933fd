/*
 * Drives the main window through each of its jobs the way a user would: pressing keys on it,
 * filling in the dialogs it opens and clicking their buttons, then checking both what the window
 * lists and what was written to disk. xUnit makes a new class instance for every test, so the
 * field initializer gives each test its own main window, and Dispose ends it. Answers for the
 * dialogs the program should open are set up before the key that opens them, in the order those
 * dialogs are expected to appear.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ConfigFiles;
using Xunit;

namespace OrthodoxIcal.Tests;

/// <summary>One test per job of the main window, each on a fresh copy of the bundled list.</summary>
public class MainWindowJobs : IDisposable
{
    readonly FormMain main = Ui.StartMain();

    /// <summary>
    /// Some tests close the main window themselves, so Close is called only while the window is
    /// still alive, while Dispose runs either way.
    /// </summary>
    public void Dispose()
    {
        if (!main.IsDisposed) main.Close();
        main.Dispose();
    }

    [Fact]
    public void StartCopiesBundledListAndListsItByCategoryAndDate()
    {
        var list = Ui.List(main);
        // Every saved event gets exactly one row, so the counts match only if nothing was dropped
        // or doubled while the list was filled.
        Assert.Equal(Ui.Saved().Count, list.Items.Count);
        foreach (ListViewItem item in list.Items)
        {
            var cat = ((Event)item.Tag).Cat;
            // Events with an empty category share one group, and that group's header is the fixed
            // no-category title rather than an empty string.
            Assert.Equal(cat == "" ? "Без категории" : cat, item.Group.Header);
        }
        // Rows must follow the start date in the current year, not file order; Easter-based starts
        // move from year to year, so the same year is used for every row.
        var dates = list.Items.Cast<ListViewItem>().Select(i => ((Event)i.Tag).Start.GetDate(DateTime.Now.Year)).ToList();
        Assert.Equal(dates.OrderBy(d => d), dates);
        Assert.Equal("Прощёное воскресенье", list.SelectedItems[0].Text);
        // The first column must be resized to the list's client width minus 5 pixels, so this
        // check fails if the column keeps its designer width.
        Assert.Equal(list.ClientSize.Width - 5, list.Columns[0].Width);
        // Once painted, the idle list is not painted again: paints are counted for half a second of its message loop.
        int paints = 0, ticks = 0;
        list.DrawItem += (sender, e) => paints++;
        using var timer = new System.Windows.Forms.Timer { Interval = 500 };
        // The first tick throws away paints left over from showing and laying out the window. The
        // second tick comes half a second later and ends the loop, so only paints made while the
        // list sat idle are counted.
        timer.Tick += (sender, e) => { if (++ticks == 1) paints = 0; else Application.ExitThread(); };
        timer.Start();
        // Application.Run gives the list a real message loop; without one, no paint messages would
        // be handled and the count would be zero for the wrong reason.
        Application.Run(main);
        Assert.Equal(0, paints);
    }

    [Fact]
    public void FilterKeepsTitlesContainingTextIgnoringCase()
    {
        Assert.Equal(100, Ui.Tool(main, "tbFilter").Width);
        // Upper-case filter text must still match titles written in lower case, which tests the
        // case-insensitive comparison.
        Ui.Tool(main, "tbFilter").Text = "ПОСТ";
        // The titles are sorted here because the list itself is ordered by date, not by name.
        Assert.Equal(new[] { "Великий пост", "Петров пост", "Рождественский пост", "Успенский пост" }, Ui.Titles(main).OrderBy(t => t));
    }

    [Fact]
    public void SelectingAnEventShowsItsDatesInWords()
    {
        Ui.Select(main, "Рождественский пост");
        Assert.Equal("28 ноября", Ui.Find<Label>(main, "lbStart").Text);
        Assert.Equal("6 января", Ui.Find<Label>(main, "lbEnd").Text);
        // An event kind that has no day of week shows the word for none in this label.
        Assert.Equal("нет", Ui.Find<Label>(main, "lbDayOfWeek").Text);
        Ui.Select(main, "Родительская суббота");
        // An Easter-based start is named by its week of the fast and its weekday, not by a
        // calendar day.
        Assert.Equal("неделя 2-я Великого Поста, суббота", Ui.Find<Label>(main, "lbStart").Text);
        Assert.Equal("суббота", Ui.Find<Label>(main, "lbDayOfWeek").Text);
    }

    [Fact]
    public void InsertAddsEventWithDatesAndDaySavesAndListsIt()
    {
        // The answers follow the order in which the dialogs open: the event form first, then one
        // date form per date label clicked in it (start before end), then the day form from the
        // day-of-week label.
        Ui.Expect("FormEvent", f =>
        {
            Ui.Find<TextBox>(f, "tbTitle").Text = "Среды поста";
            Ui.Find<ComboBox>(f, "cbCat").Text = "Новая категория";
            Ui.Find<TextBox>(f, "tbNotes").Text = "заметка";
            Ui.Find<RadioButton>(f, "rbDayInPeriod").Checked = true;
            Ui.Click(Ui.Find<Label>(f, "lbEventStart"));
            Ui.Click(Ui.Find<Label>(f, "lbEventEnd"));
            Ui.Click(Ui.Find<Label>(f, "lbDayOfWeek"));
            Ui.Find<Button>(f, "btOk").PerformClick();
        });
        Ui.Expect("FormDate", f =>
        {
            Ui.Find<RadioButton>(f, "rbEasterBased").Checked = true;
            // A start of -48 days from Easter; the stored start must keep this kind and offset, as
            // checked below.
            Ui.Find<NumericUpDown>(f, "udOffset").Value = -48;
            Ui.Find<Button>(f, "btOk").PerformClick();
        });
        Ui.Expect("FormDate", f =>
        {
            Ui.Find<RadioButton>(f, "rbDayOfWeek").Checked = true;
            // The index choices map to the stored end values asserted below: number index 1
            // becomes Number 2, weekday index 0 stays 0, after index 1 becomes IsAfter true, and
            // month index 4 becomes Month 5, so the month list is zero-based.
            Ui.Find<ComboBox>(f, "cbNumber").SelectedIndex = 1;
            Ui.Find<ComboBox>(f, "cbDoW").SelectedIndex = 0;
            Ui.Find<ComboBox>(f, "cbAfter").SelectedIndex = 1;
            Ui.Find<NumericUpDown>(f, "udDayDoW").Value = 8;
            Ui.Find<ComboBox>(f, "cbMonthDoW").SelectedIndex = 4;
            Ui.Find<Button>(f, "btOk").PerformClick();
        });
        Ui.Expect("FormDay", f =>
        {
            // Index 2 is stored as Wednesday, so this list starts at Monday, unlike DayOfWeek,
            // where Wednesday is 3.
            Ui.Find<ListBox>(f, "lxDays").SelectedIndex = 2;
            Ui.Find<Button>(f, "btOk").PerformClick();
        });
        Ui.Key(main, Keys.Insert);
        Ui.AssertAnswered();

        // Single also fails if the new event was saved twice.
        var saved = Ui.Saved().Single(e => e.Title == "Среды поста");
        Assert.Equal(("Новая категория", "заметка", EventKinds.DayInPeriod, DayOfWeek.Wednesday), (saved.Cat, saved.Notes, saved.Kind, saved.Day));
        Assert.Equal((DateKinds.EasterBased, -48), (saved.Start.Kind, saved.Start.Offset));
        Assert.Equal((DateKinds.DayOfWeek, 2, 0, true, 8, 5), (saved.End.Kind, saved.End.Number, saved.End.DayOfWeek, saved.End.IsAfter, saved.End.Day, saved.End.Month));
        var item = Ui.List(main).Items.Cast<ListViewItem>().Single(i => i.Text == "Среды поста");
        // A category typed into the combo box that did not exist before gets its own group in the
        // list.
        Assert.Equal("Новая категория", item.Group.Header);
    }

    [Fact]
    public void EditChangesAndSavesOnOkAndNothingOnCancel()
    {
        // The first edit is cancelled, so neither the list nor the saved file may change.
        Ui.Select(main, "Покров Пресвятой Богородицы");
        Ui.Expect("FormEvent", f =>
        {
            Ui.Find<TextBox>(f, "tbTitle").Text = "Отменённое";
            Ui.Find<Button>(f, "btCancel").PerformClick();
        });
        Ui.Key(main, Keys.Enter);
        Ui.AssertAnswered();
        Assert.Contains("Покров Пресвятой Богородицы", Ui.Titles(main));
        Assert.Contains(Ui.Saved(), e => e.Title == "Покров Пресвятой Богородицы");

        // The second edit is confirmed and changes the title, the category and the start date
        // together.
        Ui.Expect("FormEvent", f =>
        {
            Ui.Find<TextBox>(f, "tbTitle").Text = "Покров";
            Ui.Find<ComboBox>(f, "cbCat").Text = "Местные праздники";
            Ui.Click(Ui.Find<Label>(f, "lbEventStart"));
            Ui.Find<Button>(f, "btOk").PerformClick();
        });
        Ui.Expect("FormDate", f =>
        {
            Ui.Find<RadioButton>(f, "rbFixed").Checked = true;
            Ui.Find<NumericUpDown>(f, "udDay").Value = 2;
            // Month index 0 is stored as month 1, as the assertion below checks.
            Ui.Find<ComboBox>(f, "cbMonth").SelectedIndex = 0;
            Ui.Find<Button>(f, "btOk").PerformClick();
        });
        // Enter edits the selected row, which must still be the same event after the cancelled
        // edit.
        Ui.Key(main, Keys.Enter);
        Ui.AssertAnswered();
        var saved = Ui.Saved().Single(e => e.Title == "Покров");
        Assert.Equal((DateKinds.Fixed, 2, 1, "Местные праздники"), (saved.Start.Kind, saved.Start.Day, saved.Start.Month, saved.Cat));
        Assert.DoesNotContain("Покров Пресвятой Богородицы", Ui.Titles(main));
        // The edited row stays selected after it moves into its new category group.
        Assert.Equal("Местные праздники", Ui.List(main).SelectedItems[0].Group?.Header);
        // A new start date must re-sort the list, not leave the row where it was.
        var dates = Ui.List(main).Items.Cast<ListViewItem>().Select(i => ((Event)i.Tag).Start.GetDate(DateTime.Now.Year)).ToList();
        Assert.Equal(dates.OrderBy(d => d), dates);
    }

    [Fact]
    public void DeleteAsksThenRemovesAndSaves()
    {
        Ui.Select(main, "Пасха");
        string question = null;
        Ui.Expect("MessageBoxForm", f => { question = Ui.MessageText(f); f.DialogResult = DialogResult.Yes; });
        Ui.Key(main, Keys.Delete);
        Ui.AssertAnswered();
        Assert.Equal("Удалить событие \"Пасха\"?", question);
        Assert.DoesNotContain("Пасха", Ui.Titles(main));
        // The removal is written to disk as part of the delete, without any separate save step.
        Assert.DoesNotContain(Ui.Saved(), e => e.Title == "Пасха");
    }

    [Fact]
    public void PreviewSelectsTodayDrawsBarsChangesYearAndIsRemembered()
    {
        int year = DateTime.Now.Year;
        Ui.Expect("FormCalendar", f =>
        {
            var grid = f.Controls.OfType<SimpleGrid>().Single();
            var jan1 = new DateTime(year, 1, 1);
            // The grid's first row begins on the Monday on or before the first day of the year.
            // Adding 6 and taking the result modulo 7 turns DayOfWeek's Sunday-first numbers into
            // Monday-first ones: Sunday 0 becomes 6 and Monday 1 becomes 0.
            var first = jan1.AddDays(-(((int)jan1.DayOfWeek + 6) % 7));
            // Today's cell is found from the same origin: the row is the number of whole weeks
            // since that Monday, and the column is today's Monday-first weekday.
            Assert.Equal(((DateTime.Today - first).Days / 7, ((int)DateTime.Today.DayOfWeek + 6) % 7), (grid.SelectedRow, grid.SelectedCol));
            // Christmas, the first event of the list, is drawn as a bar in its category's first colour.
            var christmas = new DateTime(year, 1, 7);
            // x is the centre of the column: the width is split into 14 halves, and column col is
            // centred on half 2*col+1, so column 3 sits at 7/14 of the width.
            int col = ((int)christmas.DayOfWeek + 6) % 7, x = grid.ClientSize.Width * (2 * col + 1) / 14;
            // Scrolling to the top makes the row counted from the first Monday match the pixel
            // band sampled below.
            grid.TopRow = 0;
            using (var bitmap = new Bitmap(grid.Width, grid.Height))
            {
                grid.DrawToBitmap(bitmap, new Rectangle(Point.Empty, grid.Size));
                // Every pixel down the cell's centre line is sampled, so the bar is found wherever
                // it sits within the row height.
                var row = Enumerable.Range(0, grid.RowHeight).Select(y => bitmap.GetPixel(x, grid.RowHeight * ((christmas - first).Days / 7) + y));
                Assert.Contains(Color.FromArgb(254, 240, 206), row);
            }
            Ui.Click(Ui.Find<Label>(f, "lbNextYear"));
            Assert.Equal((year + 1).ToString(), Ui.Find<Label>(f, "lbYear").Text);
            // Alt+Left steps back one year, undoing the step forward made with the label.
            Ui.Key(f, Keys.Alt | Keys.Left);
            Assert.Equal(year.ToString(), Ui.Find<Label>(f, "lbYear").Text);
            f.Close();
        });
        Ui.Key(main, Keys.F3);
        Ui.AssertAnswered();
        // Closing the main window writes the config file, which must then hold an entry for the
        // preview form.
        main.Close();
        Assert.Contains("name=\"FormCalendar\"", File.ReadAllText(Path.Combine(Ui.DataFolder, "config.xml")));
    }

    [Fact]
    public void ExportWritesChosenCategoryAndRemembersFileName()
    {
        // Each chosen category is written to its own file, named by category and year, in the
        // folder of the typed name.
        string fasts = Path.Combine(Ui.DataFolder, "Посты (2026).ics"), none = Path.Combine(Ui.DataFolder, "Без категории (2026).ics"), message = null;
        Ui.Expect("FormExport", f =>
        {
            Ui.Find<TextBox>(f, "tbFilename").Text = Path.Combine(Ui.DataFolder, "x.ics");
            Ui.Find<NumericUpDown>(f, "udYear").Value = 2026;
            foreach (var cat in new[] { "Посты", "Без категории" })
            {
                Ui.Find<ListBox>(f, "lxCats").SelectedItem = cat;
                Ui.Find<Button>(f, "btExport").PerformClick();
            }
            Ui.Find<Button>(f, "btCancel").PerformClick();
        });
        // Exporting two categories gives two messages; only the text of the first one is checked.
        Ui.Expect("MessageBoxForm", f => { message = Ui.MessageText(f); f.DialogResult = DialogResult.OK; });
        Ui.Expect("MessageBoxForm", f => f.DialogResult = DialogResult.OK);
        Ui.Key(main, Keys.F9);
        Ui.AssertAnswered();
        Assert.Equal("Экспорт событий успешно завершён!", message);
        var ics = File.ReadAllText(fasts);
        Assert.Contains("SUMMARY:Великий пост", ics);
        // An event from another category must not appear in this category's file.
        Assert.DoesNotContain("SUMMARY:Пасха", ics);
        Assert.Contains("SUMMARY:Прощёное воскресенье", File.ReadAllText(none));
        // The remembered file name is the last file written, not the name that was typed.
        Assert.Equal(none, new ConfigFile(Path.Combine(Ui.DataFolder, "config.xml")).GetOption("export.filename", ""));
    }

    [Fact]
    public void AboutShowsVersionAndCopyright()
    {
        Ui.Expect("FormAbout", f =>
        {
            // Any major.minor version number passes.
            Assert.Matches(@"^Православный iCalendar, версия \d+\.\d+$", Ui.Find<Label>(f, "lbTitle").Text);
            Assert.Equal("Copyright (c) Ivan Petrov", Ui.Find<Label>(f, "lbCopyright").Text);
            f.Close();
        });
        Ui.Key(main, Keys.Alt | Keys.F1);
        Ui.AssertAnswered();
        Assert.Contains("Copyright (c) Ivan Petrov", File.ReadAllText("help\\license.html"));
    }
}

public class OtherJobs
{
    [Fact]
    public void HelpPagesThatTheProgramOpensAreInTheBuildOutput()
    {
        // Each page must exist as a file under the help folder of the working directory; a missing
        // file makes ReadAllText throw, and a page without a top-level heading fails the check.
        foreach (var page in new[] { "index", "event", "export", "preview", "license" })
            Assert.Contains("<h1>", File.ReadAllText("help\\" + page + ".html"));
    }
}
