/*
 * Checks that rouble amounts are spelled out in Russian words whose noun forms agree with the
 * number, with kopecks as two digits and negatives led by a minus word.
 */
using Brarovo.Framework.Common.Currency;
using Xunit;

namespace Brarovo.UI.PrintTemplates.Tests
{
    public class CurrencyHelperTests
    {
        /// <summary>
        /// Amounts arrive as double because attribute arguments cannot be decimal; 111.115 comes
        /// out as 12 kopecks.
        /// </summary>
        [Theory]
        [InlineData(0, "Ноль рублей 00 копеек")]
        [InlineData(1.01, "Один рубль 01 копейка")]
        [InlineData(22.04, "Двадцать два рубля 04 копейки")]
        [InlineData(111.115, "Сто одиннадцать рублей 12 копеек")]
        [InlineData(2001000, "Два миллиона одна тысяча рублей 00 копеек")]
        [InlineData(-5014, "Минус пять тысяч четырнадцать рублей 00 копеек")]
        public void CreateCurrencyStr_WritesRoublesInWordsWithTheRightForms(double amount, string expected)
        {
            Assert.Equal(expected, CurrencyHelper.CreateCurrencyStr((decimal)amount));
        }
    }
}
