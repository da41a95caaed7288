using System;
using System.Globalization;

namespace WnlCalendar
{
    /// <summary>
    /// Holds one Gregorian date and its lunar values, as DateInfoZh reads them. The lunar date
    /// comes from ChineseLunisolarCalendar, so dates from 1901-02-19 on are covered; the month
    /// 干支 uses SolarTermLookUp, whose last row is 2050.
    /// </summary>
    public class DateTransfer
    {
        private static ChineseLunisolarCalendar calendar = new ChineseLunisolarCalendar();

        private DateTime dateValue;
        private bool monthLeap;

        public readonly int lunarYearValue;
        /** 农历月 1..12; a leap month carries the number of the month that it follows */
        public readonly int lunarMonthValue;
        public readonly int lunarDayValue;
        /** 生肖 0..11, 0 = 鼠 */
        public readonly int animalIndexValue;
        /** 日干支在六十甲子中的位置, 0 = 甲子 */
        public readonly int gzDayOffsetValue;
        /** 月干支在六十甲子中的位置, 0 = 甲子 */
        public readonly int gzMonthOffsetValue;

        public DateTransfer()
            : this(DateTime.Today)
        {
        }

        public DateTransfer(DateTime date)
        {
            dateValue = date.Date;
            lunarYearValue = calendar.GetYear(dateValue);
            lunarMonthValue = calendar.GetMonth(dateValue);
            lunarDayValue = calendar.GetDayOfMonth(dateValue);
            // GetMonth numbers a leap month as a month of its own, and every month after it one on.
            int leapMonth = calendar.GetLeapMonth(lunarYearValue);
            monthLeap = lunarMonthValue == leapMonth;
            if (leapMonth > 0 && lunarMonthValue >= leapMonth) lunarMonthValue--;

            animalIndexValue = (lunarYearValue - 4) % 12;
            // 1900-01-01 was 甲戌 (10).
            gzDayOffsetValue = (dateValue - new DateTime(1900, 1, 1)).Days + 10;
            // January 1900 before 小寒 was 丙子 (12); the month moves on at each month's first solar
            // term, which always falls before the 15th.
            gzMonthOffsetValue = (dateValue.Year - 1900) * 12 + dateValue.Month + 11;
            for (int day = 1; day <= dateValue.Day && day < 15; day++)
            {
                if (SolarTermLookUp.FetchLunarHolDay(dateValue.Year, dateValue.Month, day) != "")
                {
                    gzMonthOffsetValue++;
                    break;
                }
            }
        }

        /**
         * 返回公历日期
         */
        public DateTime getDateValue()
        {
            return dateValue;
        }

        /**
         * 是否闰月
         */
        public bool isMonthLeap()
        {
            return monthLeap;
        }
    }
}
