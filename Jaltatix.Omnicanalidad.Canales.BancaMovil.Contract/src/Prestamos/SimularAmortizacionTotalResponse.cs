/*
 * Result of a total amortization simulation: an operation Guid, cancellation and
 * interest-rate-risk commissions, accrued interest and an Aviso flag, with no schedule returned.
 */
using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Prestamos
{
    public class SimularAmortizacionTotalResponse : BaseApiResponse
    {
        public Guid IdOperacion { get; set; }

        public decimal ComisionCancelacion { get; set; }

        public decimal ComisionRiesgoTipoInteres { get; set; }

        public bool Aviso { get; set; }

        public decimal InteresesCorridos { get; set; }
    }
}
