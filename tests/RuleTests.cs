/*
 * Checks the parts below the main window one at a time: FlexDate's date rules and wording, saving,
 * loading and iCalendar export in Events, the ConfigFile settings store, keyboard movement in
 * SimpleGrid, and the export dialog's error path. Most tests write to a temporary file and delete
 * it afterwards. Export output is parsed back into the start, end and summary of each VEVENT, and
 * every date is checked against a fixed year so the expected results can be worked out by hand.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ConfigFiles;
using Xunit;

namespace OrthodoxIcal.Tests;

public class FlexDateRules
{
    /// <summary>
    /// Every weekday rule here is anchored on day 7 of month 1, so only the count, the weekday and
    /// the direction change from case to case.
    /// </summary>
    static FlexDate Weekday(int number, DayOfWeek day, bool after) =>
        new FlexDate { Kind = DateKinds.DayOfWeek, Day = 7, Month = 1, Number = number, DayOfWeek = (int)day, IsAfter = after };

    [Fact]
    public void GetDateResolvesEasterFixedAndWeekdayRules()
    {
        var easter = new FlexDate { Kind = DateKinds.EasterBased };
        Assert.Equal(new[] { new DateTime(2024, 5, 5), new DateTime(2025, 4, 20), new DateTime(2026, 4, 12) }, new[] { 2024, 2025, 2026 }.Select(easter.GetDate));
        // The offset counts days from Easter, a Sunday, so 49 days (seven weeks) later is again a
        // Sunday.
        Assert.Equal(new DateTime(2026, 5, 31), new FlexDate { Kind = DateKinds.EasterBased, Offset = 49 }.GetDate(2026));
        Assert.Equal(new DateTime(2026, 8, 19), new FlexDate { Kind = DateKinds.Fixed, Day = 19, Month = 8 }.GetDate(2026));
        // 7 January 2026 is a Wednesday.
        Assert.Equal(new DateTime(2026, 1, 11), Weekday(1, DayOfWeek.Sunday, true).GetDate(2026));
        // Going back from a Wednesday anchor, the first Sunday comes three days earlier.
        Assert.Equal(new DateTime(2026, 1, 4), Weekday(1, DayOfWeek.Sunday, false).GetDate(2026));
        // When the anchor already falls on the requested weekday, both directions return the
        // anchor itself.
        Assert.Equal(new DateTime(2026, 1, 7), Weekday(1, DayOfWeek.Wednesday, true).GetDate(2026));
        Assert.Equal(new DateTime(2026, 1, 7), Weekday(1, DayOfWeek.Wednesday, false).GetDate(2026));
        // Number 2 adds one week to the first match in that direction.
        Assert.Equal(new DateTime(2026, 1, 18), Weekday(2, DayOfWeek.Sunday, true).GetDate(2026));
        // Counting backwards can land in the previous year, even though the year passed in is the
        // later one.
        Assert.Equal(new DateTime(2025, 12, 28), Weekday(2, DayOfWeek.Sunday, false).GetDate(2026));
    }

    [Fact]
    public void ToStringNamesEachEasterRangeFixedDateAndWeekdayRule()
    {
        // With only Offset set, the date is named by Easter-based ranges, and the wording depends
        // on where the offset falls: before the fast, inside it, after Easter, or after Pentecost.
        Assert.Equal("1 неделя до Великого Поста, суббота", new FlexDate { Offset = -50 }.ToString());
        Assert.Equal("неделя 1-я Великого Поста, среда", new FlexDate { Offset = -46 }.ToString());
        Assert.Equal("неделя 2-я по Пасхе, воскресенье", new FlexDate { Offset = 7 }.ToString());
        Assert.Equal("неделя 2-я по Пятидесятнице, воскресенье", new FlexDate { Offset = 56 }.ToString());
        Assert.Equal("19 августа", new FlexDate { Kind = DateKinds.Fixed, Day = 19, Month = 8 }.ToString());
        Assert.Equal("второй понедельник после 7 января", Weekday(2, DayOfWeek.Monday, true).ToString());
        // Number 6 is worded as the last such weekday, not as a sixth one.
        Assert.Equal("последнее воскресенье перед 7 января", Weekday(6, DayOfWeek.Sunday, false).ToString());
    }
}

public class EventsFileRules
{
    static FlexDate Fixed(int day, int month) => new FlexDate { Kind = DateKinds.Fixed, Day = day, Month = month };
    static Event Make(string title, string cat, EventKinds kind, FlexDate start, FlexDate end, DayOfWeek day = DayOfWeek.Sunday) =>
        new Event { Title = title, Cat = cat, Kind = kind, Start = start, End = end, Day = day };

    /// <summary>
    /// Writes the events to a temporary file as iCalendar for one year and returns, for each VEVENT
    /// in file order, its DTSTART value, its DTEND value and its SUMMARY text. The same temporary
    /// path is given to Events and used as the export target, and only the exported text is read
    /// back.
    /// </summary>
    static List<string[]> Export(int year, List<string> cats, bool combine, params Event[] items)
    {
        var file = Path.GetTempFileName();
        var events = new Events(file);
        events.Items.AddRange(items);
        events.CreateIcsFile(file, year, cats, combine, "; ");
        var ics = File.ReadAllText(file);
        File.Delete(file);
        // Splitting on BEGIN:VEVENT leaves the calendar header as the first piece, which Skip(1)
        // drops. Lines are split on line feed alone, so each value has a trailing carriage return
        // removed. Single throws if a key is missing from an event or appears twice.
        return ics.Split(new[] { "BEGIN:VEVENT" }, StringSplitOptions.None).Skip(1).Select(v => new[] { "DTSTART;VALUE=DATE:", "DTEND;VALUE=DATE:", "SUMMARY:" }
            .Select(key => v.Split('\n').Single(l => l.StartsWith(key)).Substring(key.Length).TrimEnd('\r')).ToArray()).ToList();
    }

    [Fact]
    public void SaveThenLoadKeepsEveryFieldOfEachKind()
    {
        var file = Path.GetTempFileName();
        var events = new Events(file);
        events.Items.Add(Make("Один день", "", EventKinds.SingleDay, Fixed(7, 1), Fixed(7, 1)));
        events.Items.Add(Make("Период", "Посты", EventKinds.Period, new FlexDate { Offset = 57 }, Fixed(11, 7)));
        // The third event uses a weekday rule for its start and a negative Easter offset for its
        // end, so every FlexDate field gets written.
        var inPeriod = Make("День в периоде", "Дни", EventKinds.DayInPeriod, new FlexDate { Kind = DateKinds.DayOfWeek, Day = 8, Month = 11, Number = 2, DayOfWeek = 6, IsAfter = false }, new FlexDate { Offset = -22 }, DayOfWeek.Saturday);
        inPeriod.Notes = "заметка";
        events.Items.Add(inPeriod);
        events.SaveData();
        // A second Events object over the same file makes sure the values come from disk, not from
        // the first object's memory.
        var loaded = new Events(file);
        loaded.LoadData();
        File.Delete(file);
        Assert.Equal(3, loaded.Items.Count);
        for (int i = 0; i < 3; i++)
        {
            Event a = events.Items[i], b = loaded.Items[i];
            Assert.Equal((a.Title, a.Cat, a.Notes, a.Kind, a.Day), (b.Title, b.Cat, b.Notes, b.Kind, b.Day));
            // FlexDate values are compared with IsEqual, and the title is passed as the message so
            // a failure shows which event differed.
            Assert.True(a.Start.IsEqual(b.Start) && a.End.IsEqual(b.End), a.Title);
        }
    }

    [Fact]
    public void VersionTwoFileGetsItsKindInferred()
    {
        var file = Path.GetTempFileName();
        // These version 2 entries have no kind attribute, so the kind must be inferred: A, with
        // the same fixed start and end, loads as a single day, and B, with two different Easter
        // offsets, loads as a period.
        File.WriteAllText(file, "<data version=\"2\"><events>" +
            "<event title=\"A\" startkind=\"1\" startday=\"7\" startmonth=\"1\" endkind=\"1\" endday=\"7\" endmonth=\"1\" />" +
            "<event title=\"B\" startkind=\"2\" startoffset=\"-48\" endkind=\"2\" endoffset=\"-1\" /></events></data>");
        var events = new Events(file);
        events.LoadData();
        File.Delete(file);
        Assert.Equal((EventKinds.SingleDay, EventKinds.Period), (events.Items[0].Kind, events.Items[1].Kind));
    }

    [Fact]
    public void IcsHoldsOnlyChosenCategories()
    {
        var a = Make("A", "Посты", EventKinds.SingleDay, Fixed(1, 3), Fixed(1, 3));
        var b = Make("B", "", EventKinds.SingleDay, Fixed(2, 3), Fixed(2, 3));
        Assert.Equal(new[] { "A" }, Export(2026, new List<string> { "Посты" }, false, a, b).Select(v => v[2]));
        // An empty string in the category list selects the events that have no category.
        Assert.Equal(new[] { "B" }, Export(2026, new List<string> { "" }, false, a, b).Select(v => v[2]));
    }

    [Fact]
    public void IcsMergesSameDateEventsOnlyWhenAsked()
    {
        var a = Make("A", "", EventKinds.SingleDay, Fixed(1, 3), Fixed(1, 3));
        var b = Make("B", "", EventKinds.SingleDay, Fixed(1, 3), Fixed(1, 3));
        var c = Make("C", "", EventKinds.SingleDay, Fixed(2, 3), Fixed(2, 3));
        // Same-date titles are joined with the separator passed to CreateIcsFile, and its
        // semicolon is escaped with a backslash in the SUMMARY text.
        Assert.Equal(new[] { @"A\; B", "C" }, Export(2026, new List<string> { "" }, true, a, b, c).Select(v => v[2]));
        Assert.Equal(new[] { "A", "B", "C" }, Export(2026, new List<string> { "" }, false, a, b, c).Select(v => v[2]));
    }

    [Fact]
    public void IcsPeriodAcrossNewYearEndsInNextYear()
    {
        var fast = Make("Пост", "", EventKinds.Period, Fixed(28, 11), Fixed(6, 1));
        // An all-day DTEND in iCalendar is exclusive, so it is one day past the last day. An end
        // that comes before the start within the year is placed in the following year.
        Assert.Equal(new[] { "20261128", "20270107", "Пост" }, Export(2026, new List<string> { "" }, false, fast).Single());
    }

    [Fact]
    public void IcsWeekdayInPeriodStaysWithinThePeriod()
    {
        // 1 and 8 January 2026 are Thursdays.
        var week = Make("Четверг", "", EventKinds.DayInPeriod, Fixed(1, 1), Fixed(7, 1), DayOfWeek.Thursday);
        // With the period ending on the 7th, only the first Thursday falls inside it; moving the
        // end to the 8th, the next Thursday, adds that day, so the end day counts as part of the
        // period.
        Assert.Equal(new[] { "20260101" }, Export(2026, new List<string> { "" }, false, week).Select(v => v[0]));
        week.End = Fixed(8, 1);
        Assert.Equal(new[] { "20260101", "20260108" }, Export(2026, new List<string> { "" }, false, week).Select(v => v[0]));
    }
}

public class SettingsLibraryRules : IDisposable
{
    /// <summary>
    /// A new file name for every test instance; nothing is written there until an option is saved,
    /// which the nested-update test relies on.
    /// </summary>
    readonly string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml");

    public void Dispose() => File.Delete(file);

    [Fact]
    public void EachOptionTypeIsSavedAndReadBack()
    {
        var config = new ConfigFile(file);
        var when = new DateTime(2026, 1, 7, 10, 30, 0);
        config.SetOption("s", "текст");
        config.SetOption("i", 42);
        config.SetOption("b", true);
        config.SetOption("d", when);
        config.SetOption("x", 2.5);
        // The values are read through a new ConfigFile, so SetOption alone must have saved them,
        // with no explicit save call.
        var again = new ConfigFile(file);
        Assert.Equal(("текст", 42, true, when, 2.5), (again.GetOption("s", ""), again.GetOption("i", 0), again.GetOption("b", false), again.GetOption("d", DateTime.MinValue), again.GetOption("x", 0.0)));
    }

    [Fact]
    public void WorkingFolderConfigWinsOverUserDataFolder()
    {
        // With no config.xml in the working folder, the file lives in the user's roaming
        // application data, under the two folder names given.
        string user = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\Компания\Программа\config.xml";
        Assert.Equal(user, new ConfigFile("Компания", "Программа").Filename);
        File.WriteAllText("config.xml", "<config />");
        // Once a config.xml exists in the working folder, it is chosen by its relative name; the
        // finally block removes it so it cannot affect other tests.
        try { Assert.Equal("config.xml", new ConfigFile("Компания", "Программа").Filename); }
        finally { File.Delete("config.xml"); }
    }

    [Fact]
    public void UnreadableValuesGiveTheDefault()
    {
        File.WriteAllText(file, "<config><options><option name=\"v\" value=\"нечисло\" /></options></config>");
        var config = new ConfigFile(file);
        // A value that cannot be parsed as the default's type returns that default, for int, bool,
        // DateTime and double alike.
        Assert.Equal((5, true, DateTime.MaxValue, 1.5), (config.GetOption("v", 5), config.GetOption("v", true), config.GetOption("v", DateTime.MaxValue), config.GetOption("v", 1.5)));
        Assert.Equal("нет", config.GetOption("missing", "нет"));
    }

    [Fact]
    public void NestedUpdatesSaveOnlyAtTheLastEnd()
    {
        var config = new ConfigFile(file);
        // Updates nest: only the EndUpdate that matches the first BeginUpdate writes the file, so
        // the file must not exist after the inner one.
        config.BeginUpdate();
        config.BeginUpdate();
        config.SetOption("a", "1");
        config.EndUpdate();
        Assert.False(File.Exists(file));
        config.EndUpdate();
        Assert.Equal("1", new ConfigFile(file).GetOption("a", ""));
    }

    [Fact]
    public void RegisteredFormPlacementIsSavedAndPutBack()
    {
        // A manual start position keeps the bounds set in code instead of a position chosen by
        // Windows.
        using var form = new Form { Name = "FormX", StartPosition = FormStartPosition.Manual };
        form.SetDesktopBounds(10, 20, 300, 200);
        var config = new ConfigFile(file);
        config.AddForm(form);
        config.SaveConfig();
        using var again = new Form { Name = "FormX", StartPosition = FormStartPosition.Manual };
        // The second form shares only the name FormX with the first, yet gets its bounds back from
        // the file, so forms are matched by name.
        new ConfigFile(file).AddForm(again);
        Assert.Equal(new Rectangle(10, 20, 300, 200), again.DesktopBounds);
    }
}

public class SimpleGridRules
{
    [Fact]
    public void KeysMoveTheSelectionAndScrollItIntoView()
    {
        using var form = new Form();
        var grid = new SimpleGrid();
        form.Controls.Add(grid);
        // At 250 pixels high with rows 50 high, five whole rows are visible, and that sets the
        // page size: PageDown from row 0 lands on row 5 and scrolls TopRow to 1 to keep it in
        // view, while End gives TopRow 15, which is 20 rows minus 5.
        grid.ClientSize = new Size(350, 250);
        grid.ColsCount = 7;
        grid.RowsCount = 20;
        grid.RowHeight = 50;
        (int, int, int) Press(Keys keys) { Ui.Key(grid, keys); return (grid.SelectedRow, grid.SelectedCol, grid.TopRow); }

        Assert.Equal((1, 0, 0), Press(Keys.Down));
        Assert.Equal((1, 1, 0), Press(Keys.Right));
        Assert.Equal((1, 0, 0), Press(Keys.Left));
        Assert.Equal((0, 0, 0), Press(Keys.Up));
        // Up on the first row leaves both the selection and the scroll where they are.
        Assert.Equal((0, 0, 0), Press(Keys.Up));
        Assert.Equal((5, 0, 1), Press(Keys.PageDown));
        Assert.Equal((0, 0, 0), Press(Keys.PageUp));
        Assert.Equal((19, 6, 15), Press(Keys.End));
        Assert.Equal((19, 6, 15), Press(Keys.PageDown));
        Assert.Equal((0, 0, 0), Press(Keys.Control | Keys.Home));
        // Out-of-range values are not accepted: a row of 20 is past the last row (19), and a
        // column of -1 is before the first, so the previous position stays.
        grid.SelectedRow = 20;
        grid.SelectedCol = -1;
        grid.TopRow = 20;
        Assert.Equal((0, 0, 0), (grid.SelectedRow, grid.SelectedCol, grid.TopRow));
        // In a grid lower than one row the selected row scrolls to the top, and no further.
        grid.ClientSize = new Size(350, 20);
        Assert.Equal((1, 0, 1), Press(Keys.Down));
    }
}

public class ExportDialogRules
{
    [Fact]
    public void EmptyFileNameShowsTheErrorMessage()
    {
        var events = new Events("events.xml");
        events.Items.Add(new Event { Title = "A", Start = new FlexDate { Kind = DateKinds.Fixed } });
        // The dialog gets its events, its category list and the no-category title through the
        // object initializer, with no main window involved.
        using var form = new FormExport { events = events, Cats = { "Без категории" }, GroupWithoutCatTitle = "Без категории" };
        string message = null;
        Ui.Expect("FormExport", f =>
        {
            // An empty file name makes the export fail, so the error message is shown instead of a
            // file being written.
            Ui.Find<TextBox>(f, "tbFilename").Text = "";
            Ui.Find<Button>(f, "btExport").PerformClick();
            f.Close();
        });
        Ui.Expect("MessageBoxForm", f => { message = Ui.MessageText(f); f.DialogResult = DialogResult.OK; });
        form.ShowDialog();
        Ui.AssertAnswered();
        Assert.Equal("При экспорте событий произошла ошибка! Проверьте имя файла и все выбранные параметры.", message);
    }
}
