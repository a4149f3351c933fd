/*
 * Describes a date rule that resolves to a concrete day in any year. The rule is a fixed day and
 * month, an offset in days from Orthodox Easter, or the Nth given weekday on or after, or on or
 * before, a fixed day. GetDate applies the rule, and ToString renders it in Russian through
 * DateNames. IsEqual compares only the fields the kind uses, and Assign copies every field.
 */
using System;

namespace OrthodoxIcal
{
    public class FlexDate
    {
        /// <summary>
        /// With these defaults a new FlexDate is Easter-based with offset 0, that is, Easter
        /// itself.
        /// </summary>
        public DateKinds Kind = DateKinds.EasterBased;
        public int Day = 1;
        public int Month = 1;
        public int Offset;
        public int Number = 1;
        public int DayOfWeek = 0;
        public bool IsAfter = true;

        /// <summary>
        /// Finds the Julian-calendar Easter by Gauss's method, then adds 13 days to get the
        /// Gregorian date. For 2024: r1 = 10, r2 = 0, r3 = 1, ra = 205, rb = 25, rc = 160, rd = 6,
        /// re = 31. Since 31 &gt; 9, that is Julian 22 April, and 13 days later gives 5 May.
        /// </summary>
        private DateTime EasterDate(int year)
        {
            int r1 = year % 19;
            int r2 = year % 4;
            int r3 = year % 7;
            int ra = 19 * r1 + 15;
            int rb = ra % 30; 
            int rc = 2 * r2 + 4 * r3 + 6 * rb + 6;
            int rd = rc % 7;
            int re = rb + rd;
            DateTime result;
            // re counts days after 22 March; a value above 9 passes 31 March, so re - 9 is the day
            // in April.
            if (re > 9)
                result = new DateTime(year, 4, re - 9);
            else
                result = new DateTime(year, 3, 22 + re);
            return (result.Add(new TimeSpan(13, 0, 0, 0)));
        }

        public DateTime GetDate(int year)
        {
            if (Kind == DateKinds.Fixed)
                return new DateTime(year, Month, Day);
            if (Kind == DateKinds.EasterBased)
                return EasterDate(year).Add(new TimeSpan(Offset, 0, 0, 0));
            DateTime dt = new DateTime(year, Month, Day);
            DayOfWeek dw = dt.DayOfWeek;
            int delta = 0;
            // Any kind other than Fixed and EasterBased reaches this weekday rule. If dt already
            // falls on the target weekday, delta stays 0, so the anchor day counts as the first
            // match. Example: anchor Monday 1 January 2024, target Sunday (0), Number 2: delta = 0
            // - 1 = -1, raised to 6, plus 7 = 13, giving 14 January.
            if (IsAfter)
            {
                if (dw != (DayOfWeek)DayOfWeek)
                {
                    delta = (int)DayOfWeek - (int)dw;
                    while (delta < 0) delta += 7;
                }
                delta = delta + (Number-1) * 7;
                return dt.Add(new TimeSpan(delta, 0, 0, 0));
            }
            else
            {
                // Here delta is pushed negative. With the same Monday anchor and target Sunday,
                // delta is -1, the day before; each further Number steps back 7 more days.
                if (dw != (DayOfWeek)DayOfWeek)
                {
                    delta = (int)DayOfWeek - (int)dw;
                    while (delta >= 0) delta -= 7;
                }
                delta = delta - (Number-1) * 7;
                return dt.Add(new TimeSpan(delta, 0, 0, 0));
            }
        }

        public override string ToString()
        {
            if (Kind == DateKinds.Fixed)
                return (Day.ToString() + " " + DateNames.Month(Month));
            else if (Kind == DateKinds.EasterBased)
            {
                // Offsets from -365 to -49 count weeks before Lent. For example, -50 gives week
                // (50 - 49) / 7 + 1 = 1 and weekday (-50 + 392) % 7 = 6, Saturday; adding 392,
                // that is 56 weeks, keeps the modulo non-negative. The following ranges count Lent
                // weeks from -49, Easter weeks from 0, and weeks after Pentecost from 49.
                if ((Offset >= -365) && (Offset <= -49))
                    return ((-Offset - 49) / 7 + 1).ToString() + " неделя до Великого Поста, " + DateNames.Day((Offset + 392) % 7);
                else if ((Offset >= -48) && (Offset <= -1))
                    return "неделя " + ((Offset + 49) / 7 + 1).ToString() + "-я Великого Поста, " + DateNames.Day((Offset + 49) % 7);
                else if ((Offset >= 0) && (Offset <= 48))
                    return "неделя " + (Offset / 7 + 1).ToString() + "-я по Пасхе, " + DateNames.Day(Offset % 7);
                else if ((Offset >= 49)&&(Offset <= 365))
                    return "неделя " + ((Offset - 49) / 7 + 1).ToString() + "-я по Пятидесятнице, " + DateNames.Day(Offset % 7);
            }
            // An Easter-based offset outside -365 to 365 also reaches this weekday text.
            string str;
            if (IsAfter) str = " после "; else str = " перед ";
            return DateNames.Number(Number, DayOfWeek) + ' '+DateNames.Day(DayOfWeek) + str + Day.ToString() + ' ' + DateNames.Month(Month);
        }

        /// <summary>
        /// Fields the kind does not use are ignored, so two Fixed dates with different Offset
        /// values still compare equal.
        /// </summary>
        public bool IsEqual(FlexDate obj)
        {
            if (Kind != obj.Kind) return false;
            if ((Kind == DateKinds.EasterBased)&&(Offset != obj.Offset)) return false;
            if (Kind == DateKinds.Fixed)
                if ((Day != obj.Day) || (Month != obj.Month)) return false;
            if (Kind == DateKinds.DayOfWeek)
                if ((Day != obj.Day) || (Month != obj.Month) || (Number != obj.Number) ||
                    (DayOfWeek != obj.DayOfWeek) || (IsAfter != obj.IsAfter)) return false;
            return true;
        }

        /// <summary>
        /// Copies all seven fields whatever the kind, so unused fields carry over too.
        /// </summary>
        public void Assign(FlexDate obj)
        {
            Kind = obj.Kind;
            Day = obj.Day;
            Month = obj.Month;
            Offset = obj.Offset;
            DayOfWeek = obj.DayOfWeek;
            Number = obj.Number;
            IsAfter = obj.IsAfter;
        }
    }
}
