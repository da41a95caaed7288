namespace WnlCalendar
{
    /// <summary>
    /// Weekday and week-of-month arithmetic for Gregorian dates, with weekdays numbered 0 (Sunday)
    /// to 6.
    /// </summary>
    public class DateCalcate
    {
        /**
        * 计算某日是星期几
        * @param sYear 年
        * @param sMonth 月
        * @param sDay 天
        * @return 当日是星期几
        */
        public static int CaculateWeekDay(int sYear, int sMonth, int sDay)
        {
            int[] weekDate = { 0, 3, 3, 6, 1, 4, 6, 2, 5, 0, 3, 5 };
            // Folds in the leap days of all years before sYear, so that 1 January's weekday
            // follows from the year alone.
            int week = (sYear - 1) % 7 + (sYear - 1) / 4 - (sYear - 1) / 100 + (sYear - 1) / 400;
            // weekDate holds each month's start offset for a common year. sMonth must be 1..12.
            week += weekDate[sMonth - 1] + sDay;
            //判断此年是否是闰年
            if (((sYear % 4 == 0 && sYear % 100 != 0) || sYear % 400 == 0) && sMonth > 2) week++;
            // Always 0..6 with 0 as Sunday. For 2024-01-01: 2023 % 7 = 0, plus 505 - 20 + 5 = 490,
            // plus 0 + 1 = 491, and 491 % 7 = 1, a Monday.
            return week % 7;
        }

        /**
        * 计算某日是第几月的第几个周某
        * @param sYear 年
        * @param sMonth 月
        * @param sDay 天
        * @return 当日是本月的第几个周某 (从 1 起)
        */
        public static int MonthWeekNo(int sYear, int sMonth, int sDay)
        {
            // Days 1 to 7 hold each weekday's first in the month, 8 to 14 its second, and so on.
            return (sDay - 1) / 7 + 1;
        }
    }
}
