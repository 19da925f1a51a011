/*
 * Maps each CreditCardNetwork to a digit count, a display group layout and a prefix regex, guesses
 * a network from the leading digits of a card number, and splits a number into groups.
 * ParseCreditCardType tries each network's IINPattern in turn. SeparatedCardNumber passes
 * SeparationCounts to SeparatedStrings and joins the groups it returns. ViewIINPatterns builds one
 * anchored alternation of literal prefixes from numeric ranges produced by CountableClosedRange.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace BRIVAREN.Constants
{
    public static class CreditCardTypeExtensions
    {
        /// <summary>
        /// American Express yields 15; Visa, MasterCard, JCB, Unknown and any unlisted value yield
        /// 16.
        /// </summary>
        public static int NumberOfDigits(this CreditCardNetwork cardType)
        {
            switch(cardType)
            {
                case CreditCardNetwork.Visa:
                    return 16;
                case CreditCardNetwork.MasterCard:
                    return 16;
                case CreditCardNetwork.Jcb:
                    return 16;
                case CreditCardNetwork.AmericanExpress:
                    return 15;
                case CreditCardNetwork.Unknown:
                    return 16;
                default:
                    return 16;
            }
        }

        /// <summary>
        /// Each layout sums to NumberOfDigits for the same network (4+4+4+4=16, 4+6+5=15). A new
        /// array is built on each call, so a caller may change it without affecting later calls.
        /// </summary>
        public static int[] SeparationCounts(this CreditCardNetwork cardType)
        {
            switch(cardType)
            {
                case CreditCardNetwork.Visa:
                    return new int[] { 4, 4, 4, 4 };
                case CreditCardNetwork.MasterCard:
                    return new int[] { 4, 4, 4, 4 };
                case CreditCardNetwork.Jcb:
                    return new int[] { 4, 4, 4, 4};
                case CreditCardNetwork.AmericanExpress:
                    return new int[] { 4, 6, 5 };
                case CreditCardNetwork.Unknown:
                    return new int[] { 4, 4, 4, 4 };
                default:
                    return new int[] { 4, 4, 4, 4 };
            }
        }

        private static IEnumerable<string> CountableClosedRange(int min, int max, int length = 0)
        {
            // Builds a composite format such as "{0:D3}" when length > 0, so each number is
            // zero-padded to that width, or "{0}" otherwise. For example, min 5, max 7, length 3
            // yields "005", "006", "007", produced lazily.
            string format = $"{{0{(length > 0 ? string.Format(":D{0}", length) : "")}}}";
            for (int i = min; i <= max; i++)
            {
                yield return string.Format(format, i);
            }
        }

        private static string ViewIINPatterns
        {
            get
            {
                List<IEnumerable<string>> ranges = new List<IEnumerable<string>>
                {
                    CountableClosedRange(454285, 454287, 0),
                    CountableClosedRange(525086, 525087, 0),
                    CountableClosedRange(358787, 358787, 0),
                    CountableClosedRange(12806, 12806, 6),
                    CountableClosedRange(1280701, 1280800, 8),
                    CountableClosedRange(3584194, 3584194, 0),
                    CountableClosedRange(490648, 490648, 0),
                    CountableClosedRange(4906450, 4906451, 0),
                    CountableClosedRange(4205194, 4205194, 0),
                    CountableClosedRange(4205294, 4205294, 0),
                    CountableClosedRange(5312894, 5312894, 0),
                    CountableClosedRange(4538871, 4538871, 0),
                    CountableClosedRange(5214871, 5214871, 0),
                    CountableClosedRange(46851603, 46851603, 0),
                    CountableClosedRange(46851702, 46851702, 0),
                    CountableClosedRange(46851772, 46851772, 0),
                    CountableClosedRange(55785039, 55785039, 0),
                    CountableClosedRange(55785040, 55785040, 0),
                    CountableClosedRange(55785101, 55785101, 0),
                    CountableClosedRange(35874602, 35874602, 0),
                    CountableClosedRange(35874678, 35874678, 0),
                    CountableClosedRange(35874705, 35874705, 0),
                    CountableClosedRange(49800593, 49800593, 0),
                    CountableClosedRange(4541727, 4541728, 0),
                    CountableClosedRange(49800167, 49800167, 0),
                    CountableClosedRange(47080641, 47080642, 0),
                    CountableClosedRange(47080740, 47080740, 0),
                    CountableClosedRange(4542602, 4542602, 0)
                };

                // Flattens every range into one list and joins it as ^(a|b|...), so a number
                // matches if it begins with any listed prefix.
                string[] allValues = ranges.SelectMany(range => range.ToArray()).ToArray();
                return $"^({string.Join("|", allValues)})";
            }
        }


        private static string IINPattern(this CreditCardNetwork cardType)
        {
            switch (cardType)
            {
                case CreditCardNetwork.Visa:
                    return "^4";
                case CreditCardNetwork.MasterCard:
                    return "^(5[1-5]|(2221|22[3-9]|2[3-6]|271|2720))";
                case CreditCardNetwork.Jcb:
                    return "^35(2[8-9]|[3-8])";
                case CreditCardNetwork.AmericanExpress:
                    return "^3[47]";
                case CreditCardNetwork.Unknown:
                    return ".*";
                default:
                    return ".*";
            }
        }

        public static CreditCardNetwork ParseCreditCardType(this string cardNumber)
        {
            if (!string.IsNullOrEmpty(cardNumber)) {

                // Enum.GetValues returns values sorted by their underlying numbers, and the first
                // network whose pattern matches wins. Unknown and unlisted values use .*, which
                // matches every string, so where Unknown sits in that order decides whether later
                // networks are ever tried. Only a prefix is checked: "4111..." hits ^4 and returns
                // Visa, whatever follows.
                IEnumerable<CreditCardNetwork> networks = System.Enum.GetValues(typeof(CreditCardNetwork)).OfType<
                    CreditCardNetwork>();
                foreach (CreditCardNetwork cardType in networks) {

                    Regex regex = new Regex(cardType.IINPattern());
                    if (regex.IsMatch(cardNumber))
                    {
                        return cardType;
                    }
                }
            }

            // Null or empty input, or no matching pattern, yields Unknown.
            return CreditCardNetwork.Unknown;
        }

        private static IEnumerable<string> SeparatedStrings(string input, int[] separationCounts)
        {
            int startIndex = 0;
            foreach (int count in separationCounts) {
                string token = "";
                // Takes the requested count or whatever remains. A short input therefore gives a
                // shorter group and then empty tokens, and characters beyond the sum of the counts
                // are dropped.
                int length = System.Math.Min(count, input.Length - startIndex);
                if ( length > 0) {
                    token = input.Substring(startIndex, length);
                    startIndex += length;
                }
                yield return token;
            }
        }

        public static string SeparatedCardNumber(this CreditCardNetwork cardType, string cardNumber, string separator)
        {
            // Example: AmericanExpress with "3782822463" and "-" gives "3782", "822463", "",
            // joined as "3782-822463-". Trim then strips the trailing separator, treating its
            // characters as a set removed from both ends.
            return string.Join(separator, SeparatedStrings(cardNumber, cardType.SeparationCounts())).Trim(separator.ToCharArray());
        }
    }
}
