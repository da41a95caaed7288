using System;
using WnlCalendar;
using Xunit;

namespace WnlCalendar.Tests
{
    public class CalendarTests
    {
        private static DateInfoZh info(int year, int month, int day)
        {
            return new DateInfoZh(new DateTransfer(new DateTime(year, month, day)));
        }

        [Fact]
        public void convertsToLunarDateWithLeapMonth()
        {
            DateTransfer leap = new DateTransfer(new DateTime(2023, 3, 22));
            Assert.Equal((2023, 2, 1, true), (leap.lunarYearValue, leap.lunarMonthValue, leap.lunarDayValue, leap.isMonthLeap()));
            // The month after the leap month keeps its own number.
            DateTransfer after = new DateTransfer(new DateTime(2023, 4, 20));
            Assert.Equal((3, 1, false), (after.lunarMonthValue, after.lunarDayValue, after.isMonthLeap()));
            // Before the lunar new year the lunar year is still the one before.
            Assert.Equal(2023, new DateTransfer(new DateTime(2024, 2, 9)).lunarYearValue);
        }

        [Fact]
        public void showsLunarDateAsChineseText()
        {
            DateInfoZh d = info(2023, 3, 22);
            Assert.Equal("二零二三 闰二月 初一", d.getZhLunarYear() + " " + d.getZhLunarMonth() + " " + d.getZhLunarDay());
            Assert.Equal("腊月 三十", info(2024, 2, 9).getZhLunarMonth() + " " + info(2024, 2, 9).getZhLunarDay());
        }

        [Fact]
        public void givesGanZhiAndAnimal()
        {
            DateInfoZh d = info(2024, 2, 4);
            Assert.Equal("癸卯 丙寅 戊戌 兔", d.getYearGanZhi() + " " + d.getMonthGanZhi() + " " + d.getDayGanZhi() + " " + d.getYearAnimal());
            // The month changes on 立春, not on the first of the month.
            Assert.Equal("乙丑", info(2024, 2, 3).getMonthGanZhi());
        }

        [Fact]
        public void findsSolarTermOnItsDayOnly()
        {
            Assert.Equal("立春", info(2024, 2, 4).getSolarTerm());
            Assert.Equal("雨水", SolarTermLookUp.FetchLunarHolDay(2024, 2, 19));
            Assert.Equal("", SolarTermLookUp.FetchLunarHolDay(2024, 2, 5));
        }

        [Fact]
        public void findsGregorianAndLunarFestivals()
        {
            Assert.Equal("元旦", info(2024, 1, 1).getSolarFestival());
            Assert.Equal("春  节", info(2024, 2, 10).getLunarFestival());
            // 除夕 is the twelfth month's last day: here its 29th, and not the 29th of a 30-day month.
            Assert.Equal("", info(2024, 2, 8).getLunarFestival());
            Assert.Equal("除  夕", info(2025, 1, 28).getLunarFestival());
            // 闰五月初五 is not 端午节.
            Assert.Equal("", info(2009, 6, 27).getLunarFestival());
        }

        [Fact]
        public void findsWeekdayFestivalByItsOccurrenceInTheMonth()
        {
            // The second Sunday of May, and the fourth Thursday of November in a month that starts
            // on a Friday.
            Assert.Equal("国际母亲节", info(2024, 5, 12).getPopularFestival());
            Assert.Equal("感恩节", info(2024, 11, 28).getPopularFestival());
            Assert.Equal("", info(2024, 5, 11).getPopularFestival());
        }

        [Fact]
        public void givesWeekDay()
        {
            Assert.Equal("星期日", info(2024, 2, 4).getWeekDay());
            Assert.Equal("星期一", info(2024, 1, 1).getWeekDay());
            // After February a leap year's weekday moves one day on.
            Assert.Equal(5, DateCalcate.CaculateWeekDay(2024, 3, 1));
        }
    }
}
