/*
 * Normalises phone numbers. ToInternationalPhone rewrites free-form input into '+prefix-number',
 * using a two-digit lookup table to decide how many leading digits form the prefix, and
 * CheckInternationalPhone tests for that shape. The Ong methods strip or add fixed padding strings
 * around a short-number form, and the two extension methods classify short numbers by their first
 * digit.
 */
using System;
using System.Text.RegularExpressions;

namespace TorteZa.Core.Helpers
{
    public static class PhoneHelper
    {
        private const string _defaultInternationalPrefix = "34";
        /// <summary>
        /// Indexed by the first two digits left after any '+' or '00' is removed. Each entry is the
        /// number of leading digits to split off as the prefix, and -1 means nothing is split.
        /// </summary>
        private static readonly int[,] _prefixes =
        {

            { -1, -1, -1, -1, -1, -1, -1, -1, -1, -1 },
            {  1,  1,  1,  1,  1,  1,  1,  1,  1,  1 },
            {  2,  3,  3,  3,  3,  3,  3,  2,  2,  3 },
            {  2,  2,  2,  2,  2,  3,  2,  3,  3,  2 },
            {  2,  2,  3,  2,  2,  2,  2,  2,  2,  2 },
            {  3,  2,  2,  2,  2,  2,  2,  2,  2,  3 },
            {  2,  2,  2,  2,  2,  2,  2,  3,  3,  3 },
            {  1,  1,  1,  2,  2,  1,  2,  2,  2,  2 },
            {  3,  2,  2,  2,  2,  3,  2,  3,  3,  2 },
            {  2,  2,  2,  2,  2,  2,  3,  3,  2,  3 }
        };

        /// <summary>
        /// Matches every character except digits and '+', so replacing its matches strips spaces,
        /// dashes and brackets.
        /// </summary>
        private static Regex _digitsOnlyAndPlus = new Regex(@"[^\+\d]");

        /// <summary>
        /// Returns the table entry for the number's first two digits. It returns -1 when the number
        /// is empty or has fewer than two characters once '00' or '+' is dropped, and a non-digit
        /// in either position is read as 0.
        /// </summary>
        private static int InternationalDigits(string number)
        {
            if (string.IsNullOrEmpty(number))
            {
                return -1;
            }
            if (number.StartsWith("00"))
            {
                number = "+" + number.Substring(2, number.Length - 2);
            }
            if (number.StartsWith("+"))
            {
                number = number.Substring(1, number.Length - 1);
            }
            if (number.Length < 2)
            {
                return -1;
            }

            int n;
            var n1 = int.TryParse("" + number[0], out n) ? n : 0;
            var n2 = int.TryParse("" + number[1], out n) ? n : 0;

            return _prefixes[n1, n2];
        }

        /// <summary>
        /// True when removing spaces, dashes, '+' and every '999999999' run leaves exactly five
        /// characters.
        /// </summary>
        public static bool EsOng(string number)
        {
            if (number.Trim().Replace(" ", "").Replace("-", "").Replace("+", "").Replace("999999999", "").Length == 5)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Returns that five-character remainder when the same test as EsOng holds; otherwise it
        /// returns the input unchanged.
        /// </summary>
        public static string ToOngCorto(string number)
        {
            if (number.Trim().Replace(" ", "").Replace("-", "").Replace("+", "").Replace("999999999", "").Length == 5)
            {
                return number.Trim().Replace(" ", "").Replace("-", "").Replace("+", "").Replace("999999999", "");
            }

            return number;
        }

        /// <summary>
        /// Builds the '+99-' form. Input already starting with '+99-' comes back without spaces.
        /// More than nine characters starting with 99, after removing '+' and '-', get that 99
        /// replaced by '+99-'. Everything else gets '+99-9999999' put in front.
        /// </summary>
        public static string ToOng(string number)
        {
            if (string.IsNullOrEmpty(number))
            {
                return number;
            }

            number = number.Replace(" ", "");

            if (number.StartsWith("+99-"))
            {
                return number;
            }

            var aux = number.Replace("+", "").Replace("-", "");

            if (aux.Length > 9)
            {
                if (aux.StartsWith("99"))
                {
                    return "+99-" + aux.Substring(2);
                }
            }

            // For example, '12345' becomes '+99-999999912345'.
            return "+99-9999999" + number;
        }

        public static string ToInternationalPhone(string number)
        {
            if (string.IsNullOrEmpty(number))
            {
                return number;
            }

            // Input without '+' or '00' keeps the default prefix, so '612 345 678' becomes
            // '+34-612345678'. With '+', '+1 5551234' reaches the table at row 1, column 5, gets a
            // prefix length of 1, and becomes '+1-5551234'.
            number = _digitsOnlyAndPlus.Replace(number, "");

            string _prefix = _defaultInternationalPrefix;
            var phoneNumber = "";

            if (number.StartsWith("00"))
            {
                number = "+" + number.Substring(2, number.Length - 2);
            }
            if (number.StartsWith("+"))
            {
                number = number.Substring(1, number.Length - 1);
                number = number.Replace("+", "");
                var digits = InternationalDigits(number);
                // With -1, all the digits stay as the number and the default prefix is used, so
                // '+0123' becomes '+34-0123'.
                if (digits == -1)
                {
                    phoneNumber = number;
                }
                else
                {
                    _prefix = number.Substring(0, digits);
                    phoneNumber = number.Substring(digits, number.Length - digits);
                }
            }
            else
            {
                phoneNumber = number.Replace("+", "");
            }

            return "+" + _prefix + "-" + phoneNumber;
        }

        public static bool CheckInternationalPhone(string number)
        {
            // The pattern is not anchored, so a match anywhere in the text passes: a '+', one to
            // three digits, a dash, then at least nine digits.
            var pattern = @"\+[0-9]{1,3}-[0-9]{9,30}";
            return Regex.IsMatch(number, pattern);
        }

        /// <summary>
        /// A short mobile number is recognised only by a leading 6 or 7, with no check on length.
        /// </summary>
        public static bool EsValidoTelefonoMovilCorto(this string numeroTelefono)
        {
            return numeroTelefono.StartsWith("6") || numeroTelefono.StartsWith("7");
        }

        /// <summary>
        /// A short landline number is recognised only by a leading 8 or 9.
        /// </summary>
        public static bool EsValidoTelefonoFijoCorto(this string numeroTelefono)
        {
            return numeroTelefono.StartsWith("8") || numeroTelefono.StartsWith("9");
        }
    }
}
