/*
 * Summary of one card: balances, limits and available amounts as nullable decimals, type and
 * situation enums, currency, plastic, payment mode, and a map of permissions per operation.
 */
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas
{
    public class Tarjeta
    {
        /// <summary>
        /// Amount fields are nullable decimals, so a card type without a given balance or limit can
        /// leave it null instead of reporting 0.
        /// </summary>
        public decimal? Gastado { get; set; }
        public decimal? Disponible { get; set; }
        public string Pan { get; set; }
        public decimal? Saldo { get; set; }
        public decimal? SaldoCredito { get; set; }
        public decimal? SaldoPrepago { get; set; }
        public TipoTarjeta Tipo { get; set; }
        public decimal? Limite { get; set; }
        /// <summary>
        /// EsTarjetaPfm and Bloqueable are plain bools and read false when unset.
        /// </summary>
        public bool EsTarjetaPfm { get; set; }
        public bool Bloqueable { get; set; }
        public string Moneda { get; set; }
        /// <summary>
        /// Keyed by operation type. An operation missing from the map is distinct from one mapped
        /// to false, and the map itself may be null.
        /// </summary>
        public IDictionary<TipoOperacionService, bool> PermisosOperaciones { get; set; }
        public string NombreTarjeta { get; set; }
        public string Plastico { get; set; }
        public decimal? LimitePrepago { get; set; }
        public decimal? DisponiblePrepago { get; set; }
        public decimal? LimiteCredito { get; set; }
        public decimal? DisponibleCredito { get; set; }
        /// <summary>
        /// These daily limits are decimal, while GetDatosEconomicosAmpliadosResponse carries
        /// similar limits as int under differently ordered names.
        /// </summary>
        public decimal? LimiteDiarioCajerosOnline { get; set; }
        public decimal? LimiteComerciosDiario { get; set; }
        public string ModalidadPago { get; set; }
        public string DiaReembolsoSemanal { get; set; }
        public decimal? PorcentajeReembolso { get; set; }
        public decimal? ImporteAutorizado { get; set; }
        public decimal? ImporteFinanciado { get; set; }
        public EstadoTarjeta Situacion { get; set; }
        public decimal? DisponibleComerciosDiario { get; set; }
        public decimal? DisponibleCajerosDiario { get; set; }
    }
}
