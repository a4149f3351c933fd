/*
 * Keeps a list of calendar events, loads and saves it as XML, and exports a chosen year to an
 * iCalendar file. Each Event has a title, category, notes, a kind and two FlexDate bounds that
 * resolve to real dates for a given year. CreateIcsFile filters events by category and turns each
 * into one or more all-day entries through AddIcsEvent, which can merge entries with identical
 * dates. Only after every event is processed does it write them with WriteEvent. DateNames
 * supplies the Russian month, weekday and ordinal words that FlexDate uses to describe itself.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.IO;
using System.Windows.Forms;

namespace OrthodoxIcal
{
    /// <summary>
    /// Lookup of Russian words used in date descriptions; month names are in the genitive form used
    /// after a day number.
    /// </summary>
    class DateNames
    {
        private static string[] months = {"января", "февраля", "марта", "апреля",
                                 "мая", "июня", "июля", "августа",
                                 "сентября", "октября", "ноября", "декабря"};
        private static string[] days = { "воскресенье", "понедельник", "вторник", "среда",
                               "четверг", "пятница", "суббота" };

        /// <summary>
        /// Month is 1-based: Month(1) gives months[0], and Month(13) wraps to (13 - 1) % 12 = 0,
        /// the first entry again.
        /// </summary>
        public static string Month(int month)
        {
            return months[(month - 1) % 12];
        }

        /// <summary>
        /// The index follows System.DayOfWeek, with 0 as Sunday; Day(8) gives 8 % 7 = 1, Monday.
        /// </summary>
        public static string Day(int day)
        {
            return days[(day % 7)];
        }

        /// <summary>
        /// Returns the ordinal word that matches the grammatical gender of the weekday name.
        /// Monday, Tuesday and Thursday get masculine forms, Wednesday, Friday and Saturday
        /// feminine forms, and Sunday (0) or any other value neuter forms. Numbers 1 to 5 get their
        /// ordinal; every other number, including 0 and negatives, gets the word for "last".
        /// </summary>
        public static string Number(int Number, int DayOfWeek)
        {
            switch (DayOfWeek)
            {
                case 1: // понедельник
                case 2: // вторник
                case 4: // четверг
                    switch (Number)
                    {
                        case 1:
                            return ("первый");
                        case 2:
                            return ("второй");
                        case 3:
                            return ("третий");
                        case 4:
                            return ("четвертый");
                        case 5:
                            return ("пятый");
                        default:
                            return ("последний");
                    }
                case 3: // среда
                case 5: // пятница
                case 6: // суббота
                    switch (Number)
                    {
                        case 1:
                            return ("первая");
                        case 2:
                            return ("вторая");
                        case 3:
                            return ("третья");
                        case 4:
                            return ("четвертая");
                        case 5:
                            return ("пятая");
                        default:
                            return ("последняя");
                    }
                default:
                    switch (Number)
                    {
                        case 1:
                            return ("первое");
                        case 2:
                            return ("второе");
                        case 3:
                            return ("третье");
                        case 4:
                            return ("четвертое");
                        case 5:
                            return ("пятое");
                        default:
                            return ("последнее");
                    }
            }
        }
    }

    /// <summary>
    /// One calendar entry. Kind decides how the export uses Start and End: SingleDay uses only
    /// Start, Period spans Start to End, and DayInPeriod marks each Day weekday between them.
    /// </summary>
    public class Event
    {
        public string Title = "";
        public string Cat   = "";
        public string Notes = "";
        public EventKinds Kind;
        public DayOfWeek Day;
        public FlexDate Start = new FlexDate();
        public FlexDate End = new FlexDate();

        /// <summary>
        /// Copies values. Start and End are filled in place through FlexDate.Assign, so this event
        /// keeps its own FlexDate objects rather than sharing obj's.
        /// </summary>
        public void Assign(Event obj)
        {
            this.Title = obj.Title;
            this.Cat = obj.Cat;
            this.Notes = obj.Notes;
            this.Kind = obj.Kind;
            this.Day = obj.Day;
            this.Start.Assign(obj.Start);
            this.End.Assign(obj.End);
        }
    }

    public class Events
    {
        /// <summary>
        /// Events in load order. LoadData appends here without clearing, and CreateIcsFile and
        /// SaveData walk the list in this order.
        /// </summary>
        public List<Event> Items = new List<Event>();
        
        private string _filename;

        /// <summary>
        /// One generator serves the whole Events instance, so UIDs written in one run draw from a
        /// single sequence rather than a fresh seed each time.
        /// </summary>
        private Random rnd = new Random();

        /// <summary>
        /// Writes one all-day VEVENT. DTSTART and DTEND are date-only values, and DTEND is the
        /// exclusive day after the last one.
        /// </summary>
        private void WriteEvent(StreamWriter writer, DateTime start, DateTime end, string title)
        {
            DateTime Dt = DateTime.UtcNow;
            writer.WriteLine("BEGIN:VEVENT");
            // The UID has the form yyyyMMddTHHmmss-nnnnnn@localhost, built from UTC time and a
            // random number from 100000 to 999999 (Next excludes its upper bound).
            writer.WriteLine("UID:" + Dt.ToString("yyyyMMdd") + 'T' + Dt.ToString("HHmmss") + '-' + rnd.Next(100000, 999999).ToString() + "@localhost");
            // The trailing Z marks the stamp as UTC, matching DateTime.UtcNow.
            writer.WriteLine("DTSTAMP:" + Dt.ToString("yyyyMMdd") + 'T' + Dt.ToString("HHmmss") + 'Z');
            writer.WriteLine("DTSTART;VALUE=DATE:" + start.ToString("yyyyMMdd"));
            writer.WriteLine("DTEND;VALUE=DATE:" + end.ToString("yyyyMMdd"));
            // TRANSPARENT tells calendar clients the entry does not block busy time.
            writer.WriteLine("TRANSP:TRANSPARENT");
            // Backslashes, semicolons, commas and line breaks in the title are escaped, as iCalendar
            // requires of text values.
            writer.WriteLine("SUMMARY:" + title.Replace("\\", "\\\\").Replace(";", "\\;").Replace(",", "\\,").Replace("\r\n", "\\n").Replace("\n", "\\n"));
            writer.WriteLine("END:VEVENT");
        }

        /// <summary>
        /// Pending export entries. The list is recreated at the start of each CreateIcsFile call
        /// and filled by AddIcsEvent before anything is written.
        /// </summary>
        private List<IcsEventInfo> icsEvents;

        /// <summary>
        /// With Combine on, a new title goes to AddTitle of every entry with exactly the same start
        /// and end, and no new entry is added. CreateIcsFile passes one Combine value for a whole
        /// run, so at most one entry exists per date pair. With Combine off, entries sharing dates
        /// stay separate.
        /// </summary>
        private void AddIcsEvent(DateTime StartDate, DateTime EndDate, string Title, bool Combine, string Splitter)
        {
            if (Combine)
            {
                bool InList = false;
                for (int i = 0; i < icsEvents.Count; i++)
                    if ((icsEvents[i].StartDate == StartDate) && (icsEvents[i].EndDate == EndDate))
                    {
                        icsEvents[i].AddTitle(Title, Splitter);
                        InList = true;
                    }
                if (!InList) icsEvents.Add(new IcsEventInfo(StartDate, EndDate, Title));
            }
            else
            {
                icsEvents.Add(new IcsEventInfo(StartDate, EndDate, Title));
            }
        }

        /// <summary>
        /// Only events whose Cat is in cats are exported; an event with an empty category is
        /// exported only if cats contains "".
        /// </summary>
        public void CreateIcsFile(string filename, int year, List<string> cats, bool combine, string splitter)
        {
            icsEvents = new List<IcsEventInfo>();

            using StreamWriter writer = new StreamWriter(filename);
            VersionTools vt = new VersionTools();
            writer.WriteLine("BEGIN:VCALENDAR");
            writer.WriteLine("PRODID:-//ORTODOXICAL//" + vt.Version + "//");
            writer.WriteLine("VERSION:2.0");
            writer.WriteLine("METHOD:PUBLISH");
            DateTime start, end;
            foreach (Event item in Items)
            {
                if (cats.Contains(item.Cat))
                {
                    start = item.Start.GetDate(year);
                    // End moves one day forward because DTEND is exclusive. If the result falls
                    // before start, the range crosses the new year. For example, 25 December to 7
                    // January first gives 8 January of the same year, which is earlier, so end
                    // becomes 8 January of year + 1.
                    end = item.End.GetDate(year).Add(new TimeSpan(1, 0, 0, 0));
                    if (end < start) end = item.End.GetDate(year + 1).Add(new TimeSpan(1, 0, 0, 0));

                    // The three kinds are checked independently; a Kind matching none of them
                    // produces no entry.
                    if (item.Kind == EventKinds.SingleDay)
                        AddIcsEvent(start, start.Add(new TimeSpan(1, 0, 0, 0)), item.Title, combine, splitter);
                    if (item.Kind == EventKinds.Period)
                        AddIcsEvent(start, end, item.Title, combine, splitter);
                    if (item.Kind == EventKinds.DayInPeriod)
                    {
                        // Walks every day up to the exclusive end and emits a one-day event for each
                        // match of item.Day.
                        while (start < end)
                        {
                            // For example, a period from a Monday to the following Sunday with Day
                            // = Wednesday yields exactly one one-day entry.
                            if (start.DayOfWeek == item.Day)
                                AddIcsEvent(start, start.AddDays(1), item.Title, combine, splitter);
                            start = start.AddDays(1);
                        }
                    }
                }
            }
            // Entries are written only now, after all combining, in the order they were first
            // added.
            foreach (var ev in icsEvents)
                    WriteEvent(writer, ev.StartDate, ev.EndDate, ev.Title);
            writer.WriteLine("END:VCALENDAR");
            writer.Close();
        }

        public Events(string filename)
        {
            _filename = filename;
        }

        /// <summary>
        /// Reads _filename element by element. version starts at 3 and changes only through a
        /// version attribute on a data element, so that element must come before the events it
        /// governs. Each event element becomes one Event built from its attributes. Unknown
        /// attributes are ignored, missing ones keep the Event and FlexDate defaults, and a
        /// non-numeric value makes Convert throw.
        /// </summary>
        public void LoadData()
        {
            using XmlTextReader reader = new XmlTextReader(_filename);
            // A null resolver stops the reader from fetching external entities or DTDs.
            reader.XmlResolver = null;
            int version = 3;
            while (reader.Read())
            {
                if (reader.NodeType == XmlNodeType.Element)
                {
                    if (reader.Name == "data")
                    {
                        while (reader.MoveToNextAttribute())
                        {
                            if (reader.Name == "version")
                                version = Convert.ToInt32(reader.Value);
                        }
                    }

                    if (reader.Name == "event")
                    {
                        Event newitem = new Event();
                        while (reader.MoveToNextAttribute())
                        {
                            if (reader.Name == "title")
                                newitem.Title = reader.Value;
                            if (reader.Name == "cat")
                                newitem.Cat = reader.Value;
                            if (reader.Name == "notes")
                                newitem.Notes = reader.Value;
                            if (reader.Name == "kind")
                                newitem.Kind = (EventKinds)Convert.ToInt32(reader.Value);
                            if (reader.Name == "dow")
                                newitem.Day = (DayOfWeek)Convert.ToInt32(reader.Value);
                            if (reader.Name == "startkind")
                                newitem.Start.Kind = (DateKinds)Convert.ToInt32(reader.Value);
                            if (reader.Name == "endkind")
                                newitem.End.Kind = (DateKinds)Convert.ToInt32(reader.Value);
                            if (reader.Name == "startday")
                                newitem.Start.Day = Convert.ToInt32(reader.Value);
                            if (reader.Name == "endday")
                                newitem.End.Day = Convert.ToInt32(reader.Value);
                            if (reader.Name == "startmonth")
                                newitem.Start.Month = Convert.ToInt32(reader.Value);
                            if (reader.Name == "endmonth")
                                newitem.End.Month = Convert.ToInt32(reader.Value);
                            if (reader.Name == "startoffset")
                                newitem.Start.Offset = Convert.ToInt32(reader.Value);
                            if (reader.Name == "endoffset")
                                newitem.End.Offset = Convert.ToInt32(reader.Value);
                            if (reader.Name == "startdow")
                                newitem.Start.DayOfWeek = Convert.ToInt32(reader.Value);
                            if (reader.Name == "enddow")
                                newitem.End.DayOfWeek = Convert.ToInt32(reader.Value);
                            if (reader.Name == "startnumber")
                                newitem.Start.Number = Convert.ToInt32(reader.Value);
                            if (reader.Name == "endnumber")
                                newitem.End.Number = Convert.ToInt32(reader.Value);
                            // Convert.ToBoolean accepts the "True" and "False" text that SaveData
                            // writes.
                            if (reader.Name == "startisafter")
                                newitem.Start.IsAfter = Convert.ToBoolean(reader.Value);
                            if (reader.Name == "endisafter")
                                newitem.End.IsAfter = Convert.ToBoolean(reader.Value);
                        }

                        // Version 2 records carry no usable kind, so it is derived: a Start and
                        // End that are equal under FlexDate.IsEqual mean a single day, and
                        // anything else means a period.
                        if (version == 2)
                        {
                            if (newitem.Start.IsEqual(newitem.End))
                                newitem.Kind = EventKinds.SingleDay;
                            else
                                newitem.Kind = EventKinds.Period;
                        }                            

                        Items.Add(newitem);
                   }
                }
            }
            reader.Close();
        }

        /// <summary>
        /// Writes indented data/events/event elements with version 3, overwriting _filename. Only
        /// the date fields that match each FlexDate kind are written; on reload the other fields
        /// keep their defaults.
        /// </summary>
        public void SaveData()
        {
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Indent = true;
            XmlWriter writer;
            writer = XmlWriter.Create(_filename, settings);
            writer.WriteStartElement("data");
            writer.WriteAttributeString("version", "3");
            writer.WriteStartElement("events");
            foreach (Event item in Items)
            {
                writer.WriteStartElement("event");
                writer.WriteAttributeString("title", item.Title);
                // An empty category or empty notes are left out; LoadData's defaults of "" restore
                // them.
                if (item.Cat != "") writer.WriteAttributeString("cat", item.Cat);
                if (item.Notes != "") writer.WriteAttributeString("notes", item.Notes);
                writer.WriteAttributeString("kind", ((int)item.Kind).ToString());
                // dow is written for every kind, though only DayInPeriod export reads Day.
                writer.WriteAttributeString("dow", ((int)item.Day).ToString());

                writer.WriteAttributeString("startkind", ((int)item.Start.Kind).ToString());
                if (item.Start.Kind == DateKinds.Fixed)
                {
                    writer.WriteAttributeString("startday", item.Start.Day.ToString());
                    writer.WriteAttributeString("startmonth", item.Start.Month.ToString());
                }
                else if (item.Start.Kind == DateKinds.EasterBased)
                    writer.WriteAttributeString("startoffset", item.Start.Offset.ToString());
                else
                {
                    // Any kind other than Fixed and EasterBased is saved with all five
                    // weekday-rule fields.
                    writer.WriteAttributeString("startday", item.Start.Day.ToString());
                    writer.WriteAttributeString("startmonth", item.Start.Month.ToString());
                    writer.WriteAttributeString("startdow", item.Start.DayOfWeek.ToString());
                    writer.WriteAttributeString("startnumber", item.Start.Number.ToString());
                    writer.WriteAttributeString("startisafter", item.Start.IsAfter.ToString());
                }
                                
                writer.WriteAttributeString("endkind", ((int)item.End.Kind).ToString());
                
                if (item.End.Kind == DateKinds.Fixed)
                {
                    writer.WriteAttributeString("endday", item.End.Day.ToString());
                    writer.WriteAttributeString("endmonth", item.End.Month.ToString());
                }
                else if (item.End.Kind == DateKinds.EasterBased)
                    writer.WriteAttributeString("endoffset", item.End.Offset.ToString());
                else
                {
                    writer.WriteAttributeString("endday", item.End.Day.ToString());
                    writer.WriteAttributeString("endmonth", item.End.Month.ToString());
                    writer.WriteAttributeString("enddow", item.End.DayOfWeek.ToString());
                    writer.WriteAttributeString("endnumber", item.End.Number.ToString());
                    writer.WriteAttributeString("endisafter", item.End.IsAfter.ToString());
                }

                writer.WriteEndElement();
            }
            writer.WriteEndElement();
            writer.WriteEndElement();
            writer.Close();

        }
    }
}
