/*
 * Turns the lunar and Gregorian values held by a DateTransfer into Chinese display text: the lunar
 * year as digit characters, lunar month and day names, stem-branch pairs for year, month and day,
 * the zodiac animal, the weekday, and festival or solar-term names. Each getter reads the stored
 * transfer when called and indexes the static name tables with its values. Festivals and solar
 * terms are found by passing the Gregorian or lunar month and day to FestivalLookUp or
 * SolarTermLookUp. The weekday and the weekday-based festival come from DateCalcate, working on
 * the Gregorian date.
 */
using System;

namespace WnlCalendar
{
    public class DateInfoZh
    {
        /// <summary>
        /// Indexed by one decimal digit of the lunar year, so digit 0 gives 零.
        /// </summary>
        private static string[] lunarYearName = { "零", "一", "二", "三", "四", "五", "六", "七", "八", "九", "十" };
        /// <summary>
        /// Indexed by lunar month minus one; a leap month reuses its month's name with a 闰 prefix
        /// added by getZhLunarMonth.
        /// </summary>
        private static string[] lunarMonthName = { "正月", "二月", "三月", "四月", "五月", "六月", "七月", "八月", "九月", "十月", "十一", "腊月" };
        /// <summary>
        /// Index 0 (日) names Sunday in getWeekDay, while indices 1 to 9 double as the unit digit of
        /// a lunar day.
        /// </summary>
        private static string[] numberName = { "日", "一", "二", "三", "四", "五", "六", "七", "八", "九", "十" };
        /// <summary>
        /// Indexed by lunar day divided by ten: 初 for days 1 to 9, 十 for 11 to 19, 廿 for 21 to 29.
        /// </summary>
        private static string[] dayTensName = { "初", "十", "廿", "卅", "□" };
        /// <summary>
        /// Stem and branch are picked from one count taken mod 10 and mod 12, so the pair repeats
        /// every 60.
        /// </summary>
        private static string[] Gan = { "甲", "乙", "丙", "丁", "戊", "己", "庚", "辛", "壬", "癸" };
        private static string[] Zhi = { "子", "丑", "寅", "卯", "辰", "巳", "午", "未", "申", "酉", "戌", "亥" };
        /// <summary>
        /// In the same order as Zhi; indexed directly by the transfer's animal index.
        /// </summary>
        private static string[] Animals = { "鼠", "牛", "虎", "兔", "龙", "蛇", "马", "羊", "猴", "鸡", "狗", "猪" };

        /// <summary>
        /// Source of every value the getters format.
        /// </summary>
        private DateTransfer transfer;

        public DateInfoZh()
            : this(new DateTransfer())
        {
        }

        public DateInfoZh(DateTransfer aTransfer)
        {
            transfer = aTransfer;
        }

        /**
         * 返回农历中文年份
         */
        public string getZhLunarYear()
        {
            // Splits the year into four decimal digits, each mapped to its character: 2024 gives
            // 2, 0, 2, 4, so 二零二四.
            int num = transfer.lunarYearValue;
            int n1 = num / 1000;
            int n2 = (num - n1 * 1000) / 100;
            int n3 = (num - (n1 * 1000 + n2 * 100)) / 10;
            int n4 = num - n1 * 1000 - n2 * 100 - n3 * 10;


            return lunarYearName[n1] + lunarYearName[n2] + lunarYearName[n3] + lunarYearName[n4];
        }

        /**
         * 返回农历中文月份
         */
        public string getZhLunarMonth()
        {
            // lunarMonthValue runs 1 to 12, hence the minus one.
            string rs = lunarMonthName[transfer.lunarMonthValue - 1];
            return transfer.isMonthLeap() ? "闰" + rs : rs;
        }

        /**
         * 返回农历中文日期
         */
        public string getZhLunarDay()
        {
            string rs;
            int ld = transfer.lunarDayValue;
            switch (ld)
            {
                // Multiples of ten are handled first because numberName[0] is 日, and the default
                // branch would turn 10 into 十日.
                case 10:
                    rs = "初十";
                    break;
                case 20:
                    rs = "二十";
                    break;
                case 30:
                    rs = "三十";
                    break;
                default:
                    // Day 21 gives dayTensName[2] 廿 plus numberName[1] 一, so 廿一; day 5 gives 初五.
                    rs = dayTensName[ld / 10];
                    rs += numberName[ld % 10];
                    break;
            }
            return rs;
        }

        /**
         * 获得年份的干支
         */
        public string getYearGanZhi()
        {
            int num = transfer.lunarYearValue;
            // Year 4 maps to index 0 of both tables; 2024 gives (2020 % 60) = 40, so Gan[0] 甲 and
            // Zhi[4] 辰, giving 甲辰.
            return Gan[(num - 4) % 60 % 10] + Zhi[(num - 4) % 60 % 12];
        }

        /**
         * 获得月份的干支
         */
        public string getMonthGanZhi()
        {
            return CyclicalMonthorDay(transfer.gzMonthOffsetValue);
        }

        /**
         * 获得日期的干支
         */
        public string getDayGanZhi()
        {
            return CyclicalMonthorDay(transfer.gzDayOffsetValue);
        }

        /**
         * 获得天干地支
         */
        private string CyclicalMonthorDay(int offset)
        {
            // The offset must be non-negative, since a negative remainder would index outside both
            // arrays.
            return Gan[offset % 10] + Zhi[offset % 12];
        }

        /**
         * 获得年份生肖值
         */
        public string getYearAnimal()
        {
            return Animals[transfer.animalIndexValue];
        }


        /**
         * 获得阳历的节气
         */
        public string getSolarTerm()
        {
            // Solar terms are keyed by the Gregorian date, not the lunar one.
            DateTime d = transfer.getDateValue();
            return SolarTermLookUp.FetchLunarHolDay(d.Year, d.Month, d.Day);
        }

        /**
         * 得到农历节日
         */
        public string getLunarFestival()
        {
            // 除夕 is keyed as day 0 of the first month: the last day of the twelfth month.
            if (transfer.lunarMonthValue == 12 && new DateTransfer(transfer.getDateValue().AddDays(1)).lunarDayValue == 1)
                return FestivalLookUp.GetLunarFestival(1, 0);
            // A leap month repeats its month's number but holds none of its festivals.
            return transfer.isMonthLeap() ? "" : FestivalLookUp.GetLunarFestival(transfer.lunarMonthValue, transfer.lunarDayValue);
        }

        /**
         * 得到阳历节日
         */
        public string getSolarFestival()
        {
            // Gregorian festivals are keyed by month and day only, so they recur every year.
            DateTime d = transfer.getDateValue();
            return FestivalLookUp.GetSolarFestival(d.Month, d.Day);
        }

        /// <summary>
        /// Returns festivals defined as the n-th given weekday of a Gregorian month, or an empty
        /// string.
        /// </summary>
        public string getPopularFestival()
        {
            DateTime d = transfer.getDateValue();
            // The weekday-based festival key is month, the weekday's occurrence in it and weekday 0..6.
            int countnum = DateCalcate.MonthWeekNo(d.Year, d.Month, d.Day);
            // 12 May 2024 is a Sunday: MonthWeekNo gives 2 and CaculateWeekDay 0, so the key 05,
            // 2, 0 matches 国际母亲节.
            int weekday = DateCalcate.CaculateWeekDay(d.Year, d.Month, d.Day);
            return FestivalLookUp.GetPopularFestival(d.Month, countnum, weekday);
        }

        /**
         * 得到当前星期 =.= 今天是星期几= =
         */
        public string getWeekDay()
        {
            DateTime d = transfer.getDateValue();
            int intWeekDay = DateCalcate.CaculateWeekDay(d.Year, d.Month, d.Day);
            // Index 0 of numberName is 日, so Sunday reads 星期日.
            return "星期" + numberName[intWeekDay];
        }
    }
}
