/*
 * Carries one account movement: its number, concept texts, operation and value dates, amount,
 * resulting balance and currency, plus extra text lines and a reference.
 */
using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas
{
    public class MovimientoCuenta
    {
        public long NumeroMovimiento { get; set; }
        public string Concepto { get; set; }
        public string ConceptoCorto { get; set; }
        public TipoConcepto CodigoConcepto { get; set; }
        public DateTime FechaOperacion { get; set; }
        public DateTime FechaValor { get; set; }
        public bool TieneDocumento { get; set; }
        public string NumeroDocumento { get; set; }

        /// <summary>
        /// Importe and Saldo are decimal, unlike the double balances in Cuenta, so amounts keep
        /// exact decimal digits.
        /// </summary>
        public decimal Importe { get; set; }
        public TipoMovimientoCuenta TipoMovimiento { get; set; }

        public decimal Saldo { get; set; }
        public string Moneda { get; set; }

        public string IdMovimientoPfm { get; set; }
        public string TextoLinea1 { get; set; }
        public string TextoLinea2 { get; set; }
        public string Referencia1 { get; set; }
    }
}
