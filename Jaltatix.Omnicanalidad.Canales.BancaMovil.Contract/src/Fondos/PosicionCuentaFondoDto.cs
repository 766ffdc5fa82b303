/*
 * Describes one fund position on a fund account: identity and classification, balances and net
 * asset value, minimum amounts, the operations it allows, optional product attributes and the list
 * of its pending movements. It is a plain data holder with no behaviour.
 */
using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Fondos
{
    /// <summary>
    /// Position held in one fund of a fund account, with the operations it allows.
    /// </summary>
    public class PosicionCuentaFondoDto
    {
        public string CodigoISIN { get; set; }
        public string CodigoValor { get; set; }
        public string Nombre { get; set; }
        public string NombreAbreviado { get; set; }
        public string TipoFondo { get; set; }
        public string Familia { get; set; }
        public string DescripcionFamilia { get; set; }
        /// <summary>
        /// Nullable, so a fund without a risk level gives null rather than zero.
        /// </summary>
        public int? NivelRiesgo { get; set; }
        public bool EsGestoraTalvotix { get; set; }
        public bool EsFondoInternacional { get; set; }
        public decimal Saldo { get; set; }
        public decimal SaldoParticipaciones { get; set; }
        public decimal ValorLiquidativo { get; set; }
        public DateTime FechaSaldoPatrimonial { get; set; }
        public decimal InversionPendiente { get; set; }
        public decimal ImporteMinimoSuscripcion { get; set; }
        /// <summary>
        /// The initial minimum, minimum redemption and balance to keep are nullable, while
        /// ImporteMinimoSuscripcion is not, so only that one always has a value, zero if unset.
        /// </summary>
        public decimal? ImporteMinimoSuscripcionInicial { get; set; }
        public decimal? ImporteMinimoReembolso { get; set; }
        public decimal? SaldoMinimoMantener { get; set; }
        public bool PermiteCompra { get; set; }
        public bool PermiteVenta { get; set; }
        public bool PermiteTraspaso { get; set; }
        public bool TieneComentarioGestor { get; set; }
        public DateTime? FechaComentario { get; set; }
        public decimal? HorizonteTemporal { get; set; }
        public decimal? PorcentajeCostesRecurrentes { get; set; }
        /// <summary>
        /// These three-state flags keep unknown (null) apart from an explicit false.
        /// </summary>
        public bool? Sostenible { get; set; }
        public bool? VolatilidadInferior3Anios { get; set; }
        public bool? ContratableOnline { get; set; }
        /// <summary>
        /// Not initialised, so it stays null until assigned; readers must handle null as well as an
        /// empty list.
        /// </summary>
        public List<MovimientoPendientePosicionCuentaFondoDto> MovimientosPendiente { get; set; }
    }
}
