/*
 * Describes an account product available to the logged-in Bizum user. It holds CCC and IBAN
 * numbers, account type, currency, balances, and the consultable and operable flags.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum
{
    using System;

    public class ProductosBizumByLogin 
    {
        public int IdProducto { get; set; }
        public string NumCuentaCCC { get; set; }
        public string NumCuentaIBAN { get; set; }
        public TipoCuentaBizum TipoCuenta { get; set; }
        public string DescripcionTipoCuenta { get; set; }
        public string CodigoMoneda { get; set; }
        public decimal Disponible { get; set; }
        public string Modo { get; set; }
        /// <summary>
        /// Unlike CuentaBizum, Convenio here is text and the balances are decimal, so mapping
        /// between the two classes needs type conversions.
        /// </summary>
        public string Convenio { get; set; }
        public decimal SaldoCapital { get; set; }
        public DateTime Fecha { get; set; }
        public bool EsConsultable { get; set; }
        public bool EsOperable { get; set; }
    }
}
