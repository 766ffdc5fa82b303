/*
 * Text helpers for comparing words, re-casing, masking and filtering strings, plus a three-decimal
 * amount format fixed to the es-ES culture.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using TorteZa.Core.ViewModels;

namespace TorteZa.Core.Helpers
{
    public static class StringExtensions
    {
        public static string RemoveSpecialCharacters(this string str)
        {
            // Keeps word characters and whitespace; \w already covers digits and underscores, so
            // 'a-b_c!' becomes 'ab_c'.
            return Regex.Replace(str, "[^\\w\\d\\s]", "");
        }

        /// <summary>
        /// True when both strings have the same word count and every word of str1 appears in str2,
        /// ignoring case and punctuation. Repeats are not counted, so 'a a b' matches 'a b b'. An
        /// empty word from doubled spaces always fails the lookup, so it makes the result false.
        /// </summary>
        public static bool CompareSameWords(this string str1, string str2)
        {
            var equalWords = true;
            var words = str1.RemoveSpecialCharacters().Trim().Split(' ');
            var wordsCompare = str2.RemoveSpecialCharacters().Trim().Split(' ');

            if (words.Count() != wordsCompare.Count()) return false;

            foreach (var word in words)
            {
                if (string.IsNullOrEmpty(wordsCompare.FirstOrDefault(x => x.Equals(word, StringComparison.OrdinalIgnoreCase))))
                {
                    return false;
                }
            }

            return equalWords;
        }

        /// <summary>
        /// Upper-cases the first letter and lower-cases the rest of each word split by the
        /// separator, so 'hELLO wORLD' becomes 'Hello World'. One-letter words are kept as given,
        /// and empty entries disappear.
        /// </summary>
        public static string ToCamelCaseText(this string str, char separator = ' ')
        {
            StringBuilder sb = new StringBuilder();

            var strs = str.Split(new char[] { separator }, StringSplitOptions.RemoveEmptyEntries);
            foreach (var valueStr in strs)
            {
                if (valueStr.Length > 1)
                {
                    sb.Append(valueStr.Substring(0, 1).ToUpper());
                    sb.Append(valueStr.Substring(1).ToLower() + separator);
                }
                else
                {
                    sb.Append(valueStr + separator);
                }
            }

            return sb.ToString().Trim();
        }

        /// <summary>
        /// Masks the middle with the separator character so only the given numbers of leading and
        /// trailing characters show; 'ABCDEFGH' with 2 and 3 gives 'AB***FGH'. Strings no longer
        /// than the two counts together come back whole, and null or empty input gives an empty
        /// string.
        /// </summary>
        public static string TruncateMiddle(this string str, int caracteresMostrarInicio, int caracteresMostrarFinal, char separator = '*')
        {

            if (string.IsNullOrEmpty(str))
                return string.Empty;

            if (str.Length <= caracteresMostrarFinal + caracteresMostrarInicio)
                return str;



            var ini = str.Substring(0, caracteresMostrarInicio);
            var fin = str.Substring(str.Length - caracteresMostrarFinal);
            var medio = new string(separator, str.Length - caracteresMostrarFinal - caracteresMostrarInicio);

            return ini + medio + fin;
        }

        public static string QuitarAcentuacion(this string texto)
        {
            // FormD splits accented letters into a base letter plus a combining mark, and the
            // pattern then removes those marks along with other characters outside it, so
            // 'canción' becomes 'cancion'.
            return Regex.Replace(texto.Normalize(NormalizationForm.FormD), @"[^a-zA-z0-9 ]+", "");
        }

        /// <summary>
        /// Keeps only the characters in the allowed set, in their original order; characters
        /// outside it are dropped rather than replaced.
        /// </summary>
        public static string NormalizeBizumOperaciones(this string cadena)
        {
            return NormalizeRegex(cadena, "[a-zA-ZñÑáÁéÉíÍó ÓúÚ0-9-:()._,'+ ]");
        }

        /// <summary>
        /// Builds the regex on every call. Each match is one allowed character, and appending the
        /// matches rebuilds the filtered string.
        /// </summary>
        private static string NormalizeRegex(string cadena, string regexStr)
        {
            var regex = new Regex(regexStr);
            var collection = regex.Matches(cadena);
            var text = "";

            foreach (var item in collection)
            {
                text = text + item;
            }

            return text;
        }

        /// <summary>
        /// Formats with es-ES grouping and three decimals, so 1234.5 with currency EUR gives
        /// '1.234,500 EUR'. A missing amount prints 0,000, and a null view model leaves the
        /// currency blank.
        /// </summary>
        public static string AmountToString3Decimals(this AmountViewModel amount)
        {
            CultureInfo culture = new CultureInfo("es-ES");
            if (amount != null && amount.Amount.HasValue)
            {
                return string.Format(culture, "{0:N3} {1}", amount.Amount.Value, amount.Currency);
            }

            return string.Format(culture, "{0:N3} {1}", 0, amount?.Currency);
        }
    }
}
