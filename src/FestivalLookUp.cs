/*
 * Holds three fixed festival tables as text records and finds names by scanning a table in order
 * with a regular expression. Gregorian and lunar records start with a two-digit month and a
 * two-digit day; weekday-based records start with a two-digit month, the weekday's occurrence in
 * that month and a weekday digit. A space or * follows the key, then the name text, where several
 * names in one record are separated by spaces. Each lookup returns the name text of the first
 * record whose key matches, or an empty string.
 */
using System;

namespace WnlCalendar
{
    public class FestivalLookUp
    {
        /// <summary>
        /// Gregorian festivals keyed by month and day, read through GetSolarFestival.
        /// </summary>
        private static string[] sFtv = new string[]{
            "0101*元旦",
            "0202 世界湿地日",
            "0210 国际气象节",
            "0214 情人节",
            "0301 国际海豹日",
            "0303 全国爱耳日",
            "0305 学雷锋纪念日",
            "0308 妇女节",
            "0312 植树节 孙中山逝世纪念日",
            "0314 国际警察日",
            "0315 消费者权益日",
            "0317 中国国医节 国际航海日",
            "0321 世界森林日 消除种族歧视国际日 世界儿歌日",
            "0322 世界水日",
            "0323 世界气象日",
            "0324 世界防治结核病日",
            "0330 巴勒斯坦国土日",
            "0401 愚人节 全国爱国卫生运动月 税收宣传月",
            "0407 世界卫生日",
            "0422 世界地球日",
            "0423 世界图书和版权日",
            "0424 亚非新闻工作者日",
            "0501*劳动节",
            "0502*劳动节假日",
            "0503*劳动节假日",
            "0504 青年节",
            "0505 碘缺乏病防治日",
            "0508 世界红十字日",
            "0512 国际护士节",
            "0515 国际家庭日",
            "0517 国际电信日",
            "0518 国际博物馆日",
            "0520 全国学生营养日",
            "0523 国际牛奶日",
            "0531 世界无烟日",
            "0601 国际儿童节",
            "0605 世界环境保护日",
            "0606 全国爱眼日",
            "0617 防治荒漠化和干旱日",
            "0623 国际奥林匹克日",
            "0625 全国土地日",
            "0626 国际禁毒日",
            "0701 香港回归纪念日 中共诞辰 世界建筑日",
            "0702 国际体育记者日",
            "0707 抗日战争纪念日",
            "0711 世界人口日",
            "0730 非洲妇女日",
            "0801 建军节",
            "0808 中国男子节(爸爸节)",
            "0815 抗日战争胜利纪念",
            "0903 中国抗日战争胜利纪念日",
            "0908 国际扫盲日 国际新闻工作者日",
            "0909 毛泽东逝世纪念",
            "0910 中国教师节",
            "0914 世界清洁地球日",
            "0916 国际臭氧层保护日",
            "0918 九·一八事变纪念日",
            "0920 国际爱牙日",
            "0927 世界旅游日",
            "0928 孔子诞辰",
            "1001*国庆节 世界音乐日 国际老人节",
            "1002*国庆节假日 国际和平与民主自由斗争日",
            "1003*国庆节假日",
            "1004 世界动物日",
            "1006 老人节",
            "1008 全国高血压日 世界视觉日",
            "1009 世界邮政日 万国邮联日",
            "1010 辛亥革命纪念日 世界精神卫生日",
            "1013 世界保健日 国际教师节",
            "1014 世界标准日",
            "1015 国际盲人节(白手杖节)",
            "1016 世界粮食日",
            "1017 世界消除贫困日",
            "1022 世界传统医药日",
            "1024 联合国日",
            "1031 世界勤俭日",
            "1107 十月社会主义革命纪念日",
            "1108 中国记者日",
            "1109 全国消防安全宣传教育日",
            "1110 世界青年节",
            "1111 国际科学与和平周",
            "1112 孙中山诞辰纪念日",
            "1114 世界糖尿病日",
            "1117 国际大学生节 世界学生节",
            "1120*彝族年",
            "1121*彝族年 世界问候日 世界电视日",
            "1122*彝族年",
            "1129 国际声援巴勒斯坦人民国际日",
            "1201 世界艾滋病日",
            "1203 世界残疾人日",
            "1205 国际经济和社会发展志愿人员日",
            "1208 国际儿童电视日",
            "1209 世界足球日",
            "1210 世界人权日",
            "1212 西安事变纪念日",
            "1213 南京大屠杀纪念日！紧记血泪史！",
            "1220 澳门回归纪念",
            "1221 国际篮球日",
            "1224 平安夜",
            "1225 圣诞节",
            "1226 毛泽东诞辰纪念"
        };

        /// <summary>
        /// Lunar festivals keyed by lunar month and day; 0100 is day 0 of the first month, the key
        /// DateInfoZh.getLunarFestival asks for on the last day of the twelfth month.
        /// </summary>
        private static string[] lFtv = new string[]{
            "0101*春  节",
            "0102*春  节",
            "0103*春  节",
            "0115 元宵节",
            "0505 端午节",
            "0624*火把节",
            "0625*火把节",
            "0626*火把节",
            "0707 七夕节",
            "0715 中元节",
            "0815 中秋节",
            "0909 重阳节",
            "1208 腊八节",
            "1224 小  年",
            "0100 除  夕"
        };

        /// <summary>
        /// Keyed by month, occurrence 1 to 5 from DateCalcate.MonthWeekNo and weekday 0 to 6 from
        /// CaculateWeekDay: 1144 is the fourth weekday 4 of November.
        /// </summary>
        private static string[] twFtv = new string[]{
            "0150 世界麻风日",
            "0351 全国中小学生安全教育日",
            "0520 国际母亲节",
            "0530 全国助残日",
            "0630 父亲节",
            "0730 被奴役国家周",
            "0932 国际和平日",
            "0940 国际聋人节 世界儿童日",
            "0950 世界海事日",
            "1011 国际住房日",
            "1013 国际减轻自然灾害日(减灾日)",
            "1144 感恩节"
        };

        /// <summary>
        /// Scans the lunar table when isLunar is set and the Gregorian table otherwise, comparing
        /// month and day numerically.
        /// </summary>
        private static string DateRegularFest(int month, int day, bool isLunar)
        {
            string[] ftvFile = isLunar ? lFtv : sFtv;
            // Groups are month, day, the space-or-* separator and the rest of the line as the name
            // text.
            string pattern = @"(\d{2})(\d{2})([\s\*])(.+)$";
            System.Text.RegularExpressions.Regex r = new System.Text.RegularExpressions.Regex(pattern);
            for (int i = 0; i < ftvFile.Length; i++)
            {
                // Split keeps captured groups, so "0214 情人节" becomes "", "02", "14", " ", "情人节",
                // "" and the groups sit at indices 1 to 4.
                string[] splited = r.Split(ftvFile[i]);
                // Convert turns "02" into 2, so keys match plain ints; the first matching record
                // wins, even if a later one has the same key.
                if (Convert.ToInt32(splited[1]) == month && Convert.ToInt32(splited[2]) == day)
                {
                    // The whole name text is returned, e.g. "植树节 孙中山逝世纪念日" for 0312; the * marker
                    // stays in splited[3] and never reaches the result.
                    return splited[4];
                }
            }

            // No record for the date yields an empty string, never null.
            return "";
        }

        /*得到农历节假日*/
        public static string GetLunarFestival(int lMonth, int lDay)
        {
            // Day 0 is accepted and matches the 0100 record.
            return DateRegularFest(lMonth, lDay, true);
        }

        /*得到阳历节假日*/
        public static string GetSolarFestival(int sMonth, int sDay)
        {
            return DateRegularFest(sMonth, sDay, false);
        }

        /// <summary>
        /// Same scan as DateRegularFest, but over the weekday-based table and with a three-part
        /// key.
        /// </summary>
        public static string GetPopularFestival(int sMonth, int countNum, int weekDay)
        {
            // Occurrence and weekday are one digit each, so values from 0 to 9 fit.
            string pattern = @"(\d{2})(\d{1})(\d{1})([\s\*])(.+)$";
            System.Text.RegularExpressions.Regex r = new System.Text.RegularExpressions.Regex(pattern);
            for (int i = 0; i < twFtv.Length; i++)
            {
                // With four groups the split array holds month, occurrence, weekday and separator
                // at indices 1 to 4 and the name text at 5.
                string[] splited = r.Split(twFtv[i]);
                if (Convert.ToInt32(splited[1]) == sMonth && Convert.ToInt32(splited[2]) == countNum && Convert.ToInt32(splited[3]) == weekDay)
                {
                    return splited[5];
                }
            }

            // No matching weekday rule returns an empty string.
            return "";
        }
    }
}
