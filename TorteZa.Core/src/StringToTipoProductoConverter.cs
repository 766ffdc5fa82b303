/*
 * Maps a product type name to TipoProducto, ignoring case and accepting singular, plural, joined
 * or underscored spellings. Names it does not know throw ArgumentException with the value in the
 * message.
 */
using System;
using TorteZa.Core.Models;

namespace TorteZa.Core
{
    public static class StringToTipoProductoConverter
    {
        public static TipoProducto Convert(string value)
        {
            // ToUpper() uses the current culture, and a null value throws before the switch is
            // reached. For example, "cuentas" becomes "CUENTAS" and maps to CUENTA.
            switch (value.ToUpper())
            {
                case "CUENTA":
                case "CUENTAS":
                    return TipoProducto.CUENTA;
                case "TARJETA":
                case "TARJETAS":
                    return TipoProducto.TARJETA;
                case "PRESTAMO":
                case "PRESTAMOS":
                    return TipoProducto.PRESTAMO;
                // Both the short "FONDOS" and the joined "FONDODEINVERSION" map to the same fund
                // type.
                case "FONDOS":
                case "FONDODEINVERSION":
                    return TipoProducto.FondoInversion;
                case "PLANES_PENSIONES":
                case "PLANDEPENSIONES":
                    return TipoProducto.PlanPensiones;
                case "DEPOSITO":
                case "DEPOSITOS":
                    return TipoProducto.DEPOSITO;
                // VALORES and CREDITOS accept only the plural form; "VALOR" or "CREDITO" falls
                // through to default and throws.
                case "VALORES":
                    return TipoProducto.VALORES;
                case "SEGURO":
                case "SEGUROS":
                    return TipoProducto.SEGURO;
                case "PLANESAHORRO":
                case "PLANES_AHORRO":
                    return TipoProducto.PlanAhorro;
                case "CREDITOS":
                    return TipoProducto.CREDITOS;
                case "CARTERAS_FONDOS":
                case "CARTERASFONDOS":
                    return TipoProducto.CARTERASFONDOS;
                default:
                    // The message shows the value as it was passed in, not the upper-cased form.
                    throw new ArgumentException("TipoProducto no soportado: " + value);
            }
        }
    }
}
