using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum
{
    /// <summary>
    /// An account usable for Bizum. Its balances are double, unlike the decimal used in
    /// ProductosBizumByLogin.
    /// </summary>
    public class CuentaBizum
    {
        /// <summary>
        /// El número de cuenta en formato 4 dígitos de oficina + 2 dígitos de entidad y sucursal 8 dígitos de CC
        /// </summary>
        /// <example>2078XXXXNNNNNNNN</example>
        public string Numero { get; set; }

        /// <summary>
        /// El número de cuenta en formato IBAN
        /// </summary>
        /// <example>ES63XXXX2078XXXXNNNNNNNN</example>
        public string Iban { get; set; }
        /// <summary>
        /// Divisa de la cuenta
        /// </summary>
        /// <example>EUR, USD, CHF, GBP, PLN, GAR, ARS, TND, DZD, MAD, RUB, COP, WON, HKD, MXN TWD, UYU, ZAR, BRL, NZD, JPY, AUD, NOK, SGD, BGL, VEB, PTE, ATS,DEM, NLG, FIM, ESP, FRF, ITL, IEP, LUF, GRD, XEU Valor desconocido: XDR</example>
        public string CodigoMoneda { get; set; }

        /// <summary>
        /// Saldo de la cuenta
        /// </summary>
        public double SaldoCapital { get; set; }

        /// <summary>
        /// Saldo de la cuenta formateada
        /// </summary>
        public string SaldoCapitalTexto { get; set; }

        /// <summary>
        /// Fecha de los datos
        /// </summary>
        public DateTime Fecha { get; set; }

        /// <summary>
        /// Saldo dispobible
        /// </summary>
        public double Disponible { get; set; }

        /// <summary>
        /// Saldo disponible formateada
        /// </summary>
        public string DisponibleTexto { get; set; }

        /// <summary>
        /// Convenio Bizum
        /// </summary>
        public decimal Convenio { get; set; }

        /// <summary>
        /// Condición del crédito. En desuso.
        /// </summary>
        public string Modo { get; set; }

        /// <summary>
        /// Alias asociado a la cuenta
        /// </summary>
        public string Alias { get; set; }

        /// <summary>
        /// Aceptará valores S=sí ó N=no en función del id_producto que provenga de acceso, y aplicando la lógica de la el apartado
        /// “2.3. Consulta de saldo y movimientos en cuentas a la vista”.
        /// Indica que la cuenta es consultable
        /// </summary>
        public bool EsConsultable { get; set; }
        /// <summary>
        /// Indicates whether the account can be operated, alongside EsConsultable.
        /// </summary>
        public bool EsOperable { get; set; }
    }
}
