/*
 * Converts packed numbers into readable values: a decimal-packed version number into "a.b.c" text,
 * and a count of seconds from the start of a base year to and from a DateTime. The two date
 * methods count the day of the month from 1, so a value converted one way and then back returns
 * the same value.
 */
using System;

namespace MeterTool
{
    class Lib
    {
        /// <summary>
        /// Each holds the all-bits-set value of its width, which the signed types hold as -1.
        /// </summary>
        public byte nset8 = 0xFF;
        public short nset16 = -1;
        public ushort nsetU16 = 0xFFFF;
        public int nset32 = -1;
        public uint nsetU32 = 0xFFFFFFFF;

        public string GetProjectVersionText(uint version_uint)
        {
            ushort ver_v1;
            ushort ver_v2;
            ushort ver_v3;

            // Each part takes three decimal digits, so 1002003 splits into 1, 2 and 3 and becomes
            // "1.2.3".
            ver_v1 = (ushort)(version_uint / 1000000 & 0xffff);
            version_uint -= (uint)ver_v1 * 1000000;

            ver_v2 = (ushort)(version_uint / 1000 & 0xffff);
            version_uint -= (uint)ver_v2 * 1000;

            ver_v3 = (ushort)(version_uint & 0xffff);

            // After the subtractions, only the first part can exceed 999 (up to 4294 for the
            // largest uint).
            ver_v1 = ver_v1 < 1000 ? ver_v1 : (ushort)999;
            ver_v2 = ver_v2 < 1000 ? ver_v2 : (ushort)999;
            ver_v3 = ver_v3 < 1000 ? ver_v3 : (ushort)999;

            return (ver_v1.ToString() + "."
                    + ver_v2.ToString() + "."
                    + ver_v3.ToString());
        }

        public DateTime LongToDateTime(int InitYear, uint rtcTick)
        {
            int second = (int)(rtcTick % 60);
            rtcTick /= 60;
            int minute = (int)(rtcTick % 60);
            rtcTick /= 60;
            int hour = (int)(rtcTick % 24);
            rtcTick /= 24;

            int day = 0, month = 1, year = 0;
            int year0 = 0, month0 = 1;

            // Counts the remaining days from January 1 of InitYear, starting at 1. With InitYear
            // 2000 and 32 days, 32 is more than January's 31, which leaves 1, so the date becomes
            // February 1.
            while (rtcTick > 0)
            {
                uint daysOfCurMonth = (uint)DateTime.DaysInMonth(InitYear + year0, month0);
                if (rtcTick > daysOfCurMonth)
                {
                    rtcTick -= daysOfCurMonth;

                    if (++month0 > 12)
                    {
                        year0++;
                        month0 = 1;
                        continue;
                    }
                }
                else
                {
                    day = (int)rtcTick;
                    month = month0;
                    year = year0 + InitYear;

                    break;
                }
            }
            return new DateTime(year, month, day, hour, minute, second);
        }

        public int DateTimeToLong(int InitYear, DateTime dt)
        {
            int year0 = dt.Year - InitYear;

            int leap0;
            int noleap;

            int TotalDays;

            if (year0 > 0)
            {
                // Counts InitYear and every fourth year after it as leap years, so year0 = 5 gives
                // (4/4)+1 = 2.
                leap0 = ((year0 - 1) / 4) + 1;
            }
            else
                leap0 = 0;

            noleap = year0 - leap0;

            TotalDays = 0;

            // Adds the days of the months before dt's month, then the day itself, so February 1
            // gives 31 + 1 = 32 days.
            for (int i = 1; i < dt.Month; i++)
            {
                TotalDays += DateTime.DaysInMonth(InitYear + year0, i);
            }

            TotalDays += dt.Day;


            return (leap0 * 366 * 24 * 3600) + (noleap) * 365 * 24 * 3600 + TotalDays * 24 * 3600 + dt.Hour * 3600 + dt.Minute * 60 + dt.Second;
        }
    }
}
