using System;
using System.Globalization;
using WnlCalendar;

// Prints one line for each yyyy-MM-dd argument, or for today when there is none: the lunar year,
// month and day, the year, month and day 干支, the animal, the weekday, the solar term, and the
// lunar, Gregorian and weekday festivals.
string[] dates = args.Length > 0 ? args : new[] { DateTime.Today.ToString("yyyy-MM-dd") };
foreach (string arg in dates)
{
    DateInfoZh info = new DateInfoZh(new DateTransfer(DateTime.ParseExact(arg, "yyyy-MM-dd", CultureInfo.InvariantCulture)));
    Console.WriteLine(string.Join(" | ", arg, info.getZhLunarYear(), info.getZhLunarMonth(), info.getZhLunarDay(),
        info.getYearGanZhi(), info.getMonthGanZhi(), info.getDayGanZhi(), info.getYearAnimal(), info.getWeekDay(),
        info.getSolarTerm(), info.getLunarFestival(), info.getSolarFestival(), info.getPopularFestival()));
}
