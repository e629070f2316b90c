/*
 * Writes dates and whole numbers in English words for certificates. GetWord builds the day as an
 * ordinal, takes the month name from the invariant culture, and spells the year with the recursive
 * Number.
 */
using System;

namespace CMS
{
    static class DateUtility
    {
        private static readonly string[] Units = { "", "One", "Two", "Three", "Four", "Five", "Six", "Seven", "Eight", "Nine", "Ten",
            "Eleven", "Twelve", "Thirteen", "Fourteen", "Fifteen", "Sixteen", "Seventeen", "Eighteen", "Nineteen" };
        private static readonly string[] Tens = { "", "", "Twenty", "Thirty", "Forty", "Fifty", "Sixty", "Seventy", "Eighty", "Ninety" };
        private static readonly string[] Ordinals = { "", "First", "Second", "Third", "Fourth", "Fifth", "Sixth", "Seventh", "Eighth", "Ninth", "Tenth",
            "Eleventh", "Twelfth", "Thirteenth", "Fourteenth", "Fifteenth", "Sixteenth", "Seventeenth", "Eighteenth", "Nineteenth", "Twentieth" };

        /// <summary>
        /// A date in words, as written on certificates: "Fifth March Two Thousand Ten".
        /// </summary>
        public static string GetWord(DateTime date)
        {
            // Days 1 to 20 come straight from Ordinals, and 30 is handled on its own. Other days
            // join a tens word with a units ordinal: 23 gives Tens[2] 'Twenty' + ' ' + Ordinals[3]
            // 'Third', and 31 gives 'Thirty First'.
            string day = date.Day <= 20 ? Ordinals[date.Day]
                : date.Day == 30 ? "Thirtieth" : Tens[date.Day / 10] + " " + Ordinals[date.Day % 10];
            return day + " " + date.ToString("MMMM", System.Globalization.CultureInfo.InvariantCulture) + " " + Number(date.Year);
        }

        /// <summary>A whole number in words: "One Thousand Two Hundred Fifty".</summary>
        internal static string Number(int n)
        {
            // Each call handles thousands, then hundreds, then tens, recursing on the remainder,
            // and Trim drops the space left when a remainder adds nothing. For example, 1250 gives
            // 'One' + ' Thousand ' + Number(250); 250 gives 'Two Hundred ' + 'Fifty'; and 2010
            // gives 'Two Thousand Ten'.
            if (n >= 1000)
                return (Number(n / 1000) + " Thousand " + Number(n % 1000)).Trim();
            if (n >= 100)
                return (Units[n / 100] + " Hundred " + Number(n % 100)).Trim();
            if (n >= 20)
                return (Tens[n / 10] + " " + Units[n % 10]).Trim();
            return Units[n];
        }
    }
}
