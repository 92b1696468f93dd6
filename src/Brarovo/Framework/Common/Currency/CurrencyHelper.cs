using System;
using System.Collections.Generic;

namespace Brarovo.Framework.Common.Currency
{
    /// <summary>
    /// Writes an amount of money out in Russian words, as printed forms give their totals.
    /// </summary>
    public static class CurrencyHelper
    {
        private static readonly string[] Hundreds = { "", "сто", "двести", "триста", "четыреста", "пятьсот", "шестьсот", "семьсот", "восемьсот", "девятьсот" };
        private static readonly string[] Tens = { "", "", "двадцать", "тридцать", "сорок", "пятьдесят", "шестьдесят", "семьдесят", "восемьдесят", "девяносто" };
        private static readonly string[] Teens = { "десять", "одиннадцать", "двенадцать", "тринадцать", "четырнадцать", "пятнадцать", "шестнадцать", "семнадцать", "восемнадцать", "девятнадцать" };
        private static readonly string[] Units = { "", "один", "два", "три", "четыре", "пять", "шесть", "семь", "восемь", "девять" };
        private static readonly string[] FeminineUnits = { "", "одна", "две", "три", "четыре", "пять", "шесть", "семь", "восемь", "девять" };

        /// <summary>
        /// Names of the thousand-fold groups from millions up, which take the endings of "миллион";
        /// thousands are feminine and have forms of their own.
        /// </summary>
        private static readonly string[] Scales = { "", "", "миллион", "миллиард", "триллион", "квадриллион", "квинтиллион", "секстиллион", "септиллион", "октиллион" };
        private static readonly string[] Thousands = { "тысяча", "тысячи", "тысяч" };
        private static readonly string[] Roubles = { "рубль", "рубля", "рублей" };
        private static readonly string[] Kopecks = { "копейка", "копейки", "копеек" };

        /// <summary>
        /// Roubles in words and kopecks in two digits, from a capital letter: 1234.5 gives "Одна
        /// тысяча двести тридцать четыре рубля 50 копеек". The amount is rounded to kopecks.
        /// </summary>
        public static string CreateCurrencyStr(decimal amount)
        {
            var total = Math.Round(Math.Abs(amount), 2, MidpointRounding.AwayFromZero);
            var roubles = decimal.Truncate(total);
            var kopecks = (int)((total - roubles) * 100);
            var lastGroup = (int)(roubles % 1000);

            var words = new List<string>();
            for (var scale = 0; roubles > 0; scale++)
            {
                var group = (int)(roubles % 1000);
                roubles = decimal.Truncate(roubles / 1000);
                if (group == 0)
                {
                    continue;
                }
                if (scale > 0)
                {
                    words.Insert(0, scale == 1 ? GetForm(group, Thousands) : GetForm(group, new[] { Scales[scale], Scales[scale] + "а", Scales[scale] + "ов" }));
                }
                words.InsertRange(0, GetGroupWords(group, scale == 1));
            }
            if (words.Count == 0)
            {
                words.Add("ноль");
            }
            if (amount < 0)
            {
                words.Insert(0, "минус");
            }

            var result = string.Join(" ", words) + " " + GetForm(lastGroup, Roubles) + " " + kopecks.ToString("00") + " " + GetForm(kopecks, Kopecks);
            return char.ToUpper(result[0]) + result.Substring(1);
        }

        /// <summary>
        /// The words of a number from 1 to 999.
        /// </summary>
        private static IEnumerable<string> GetGroupWords(int group, bool feminine)
        {
            var words = new List<string> { Hundreds[group / 100] };
            var tens = group % 100 / 10;
            if (tens == 1)
            {
                words.Add(Teens[group % 10]);
            }
            else
            {
                words.Add(Tens[tens]);
                words.Add((feminine ? FeminineUnits : Units)[group % 10]);
            }
            return words.FindAll(w => w.Length > 0);
        }

        /// <summary>
        /// The form of a noun after the number: for one, for two to four, or for five and more and
        /// for eleven to fourteen.
        /// </summary>
        private static string GetForm(int number, string[] forms)
        {
            if (number % 100 >= 11 && number % 100 <= 14)
            {
                return forms[2];
            }
            switch (number % 10)
            {
                case 1:
                    return forms[0];
                case 2:
                case 3:
                case 4:
                    return forms[1];
                default:
                    return forms[2];
            }
        }
    }
}
