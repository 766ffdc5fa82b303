using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using MvvmCross;
using TorteZa.Core.Converters;
using TorteZa.Core.Services;
using TorteZa.Core.Models;

namespace TorteZa.Core.Helpers
{
    /// <summary>
    /// Helpers the screens and managers call on texts, amounts, dates and collections. Amounts
    /// are read and written as the app shows them, in Spanish: "1.234,56".
    /// </summary>
    public static partial class Extensions
    {
        private static readonly CultureInfo Cultura = new CultureInfo("es-ES");

        /// <summary>The amount a text holds, 0 when it holds none.</summary>
        public static double ToDouble(this string importe)
        {
            return double.TryParse(importe?.Trim(), NumberStyles.Number, Cultura, out var valor) ? valor : 0;
        }

        public static double ToDouble(this decimal importe)
        {
            return (double)importe;
        }

        /// <summary>The amount a text holds, 0 when it holds none.</summary>
        public static decimal ToDecimal(this string importe)
        {
            return decimal.TryParse(importe?.Trim(), NumberStyles.Number, Cultura, out var valor) ? valor : 0;
        }

        public static bool IsValidDouble(this string importe)
        {
            return double.TryParse(importe?.Trim(), NumberStyles.Number, Cultura, out _);
        }

        /// <summary>
        /// True for an amount with at most two decimals, written as the app reads amounts
        /// (ToDouble, ToDecimal), e.g. "1.234,56" or "1234,5".
        /// </summary>
        public static bool ValidarImporte(this ILocalizationService localizationService, string importe)
        {
            if (string.IsNullOrEmpty(importe))
                return false;
            var formato = Cultura.NumberFormat;
            var grupo = Regex.Escape(formato.NumberGroupSeparator);
            var decimales = Regex.Escape(formato.NumberDecimalSeparator);
            return Regex.IsMatch(importe.Trim(), @"^(\d{1,3}(" + grupo + @"\d{3})+|\d+)(" + decimales + @"\d{1,2})?$");
        }

        public static string ToTalvotixAmmountFormat(this decimal importe, string moneda = null)
        {
            return ToTalvotixAmmountFormat((double)importe, moneda);
        }

        /// <summary>Two decimals with the currency after them when there is one, e.g. "1.234,50 €".</summary>
        public static string ToTalvotixAmmountFormat(this double importe, string moneda = null)
        {
            var texto = importe.ToString("N2", Cultura);
            return string.IsNullOrEmpty(moneda) ? texto : texto + " " + moneda;
        }

        /// <summary>E.g. 0.125 gives "12,50 %".</summary>
        public static string ToPercentageFormat(this double valor)
        {
            return (valor * 100).ToString("N2", Cultura) + " %";
        }

        /// <summary>The IBAN in groups of four characters.</summary>
        public static string ToTalvotixIbanFormat(this string iban)
        {
            if (string.IsNullOrEmpty(iban))
                return iban;
            var limpio = iban.Replace(" ", string.Empty);
            return string.Join(" ", Enumerable.Range(0, (limpio.Length + 3) / 4).Select(i => limpio.Substring(i * 4, Math.Min(4, limpio.Length - i * 4))));
        }

        public static string OfuscarNumero(this string numero)
        {
            return StringToShortStringOfuscadoConverter.OfuscarNumero(numero);
        }

        /// <summary>The text with its first letter in upper case.</summary>
        public static string UpperFirst(this string texto)
        {
            if (string.IsNullOrEmpty(texto))
                return texto;
            return char.ToUpper(texto[0], Cultura) + texto.Substring(1);
        }

        /// <summary>The text with its first letter in upper case and the rest in lower case.</summary>
        public static string CapitalizeFirst(this string texto)
        {
            if (string.IsNullOrEmpty(texto))
                return texto;
            return char.ToUpper(texto[0], Cultura) + texto.Substring(1).ToLower(Cultura);
        }

        public static bool IsValidEmail(this string email)
        {
            return !string.IsNullOrWhiteSpace(email) && Regex.IsMatch(email.Trim(), @"^[^@\s]+@[^@\s]+\.[^@\s]+$");
        }

        public static bool IsNotNullOrEmpty(this string texto)
        {
            return !string.IsNullOrEmpty(texto);
        }

        public static bool IsNotNullOrEmpty<T>(this IEnumerable<T> elementos)
        {
            return elementos != null && elementos.Any();
        }

        public static void ForEach<T>(this IEnumerable<T> elementos, Action<T> accion)
        {
            foreach (var elemento in elementos)
                accion(elemento);
        }

        /// <summary>Adds the value only when it holds text.</summary>
        public static void AddIfNotEmpty(this Dictionary<string, string> valores, string clave, string valor)
        {
            if (!string.IsNullOrEmpty(valor))
                valores[clave] = valor;
        }

        public static byte[] ToArray(this Stream stream)
        {
            if (stream is MemoryStream memoria)
                return memoria.ToArray();
            using var copia = new MemoryStream();
            stream.CopyTo(copia);
            return copia.ToArray();
        }

        public static bool SameDayMonthYear(this DateTime fecha, DateTime otra)
        {
            return fecha.Date == otra.Date;
        }

        public static DateTime GetActualMonthBegin(this DateTime fecha)
        {
            return new DateTime(fecha.Year, fecha.Month, 1);
        }

        public static DateTime GetLastMonthBegin(this DateTime fecha)
        {
            return fecha.GetActualMonthBegin().AddMonths(-1);
        }

        public static DateTime GetLastMonthEnd(this DateTime fecha)
        {
            return fecha.GetActualMonthBegin().AddDays(-1);
        }

        public static DateTime GetLast90DaysBegin(this DateTime fecha)
        {
            return fecha.Date.AddDays(-90);
        }

        public static DateTime GetActualYearBegin(this DateTime fecha)
        {
            return new DateTime(fecha.Year, 1, 1);
        }

        /// <summary>The name of the day of the week in upper case, e.g. "LUNES".</summary>
        public static string DiaSemana(this DateTime fecha)
        {
            return Cultura.DateTimeFormat.GetDayName(fecha.DayOfWeek).ToUpper(Cultura);
        }

        /// <summary>E.g. "05 ene 2024".</summary>
        public static string ToddMMMyyyyFormat(this DateTime fecha)
        {
            return fecha.ToString("dd MMM yyyy", Cultura);
        }

        /// <summary>E.g. "05/ene/2024".</summary>
        public static string ToddMMMyyyySlashFormat(this DateTime fecha)
        {
            return fecha.ToString("dd/MMM/yyyy", Cultura);
        }

        /// <summary>E.g. "05 ene 2024 18:30".</summary>
        public static string ToddMMMyyyyHHmmFormat(this DateTime fecha)
        {
            return fecha.ToString("dd MMM yyyy HH:mm", Cultura);
        }

        public static string ToHHmmFormat(this DateTime fecha)
        {
            return fecha.ToString("HH:mm", Cultura);
        }

        /// <summary>E.g. "viernes, 5 de enero de 2024".</summary>
        public static string ToLongDateFormat(this DateTime fecha)
        {
            return fecha.ToString("D", Cultura);
        }

        /// <summary>The decimal separator of the culture the app is shown in (e.g. "," in Spanish).</summary>
        public static string GetDecimalSeparator(this ILocalizationService localizationService)
        {
            return new CultureInfo(localizationService.GetCurrentCulture()).NumberFormat.NumberDecimalSeparator;
        }
    }
}
