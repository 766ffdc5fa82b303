/*
 * Response data object for the amortization detail of a financing operation; it derives from
 * BaseApiResponse and has no logic. Every amount and both dates are nullable, so a value the
 * server leaves unset reaches the client as null, not as 0 or DateTime.MinValue. The three Permite
 * flags are plain bools and read false when unset. Estado uses the
 * EstadosOperacionesConsultaConfirming type shared with the other Confirming detail responses.
 */
using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Confirming
{
    public class GetDetalleAmortizacionFinanciacionResponse : BaseApiResponse
    {
        public Guid IdOperacion { get; set; }

        public string UsuarioCreador { get; set; }

        public DateTime? FechaOperacion { get; set; }

        public string NumeroOperacion { get; set; }

        public string TitularLinea { get; set; }

        public string TitularNif { get; set; }

        public string NumeroProducto { get; set; }

        public string CuentaAsociada { get; set; }

        public DateTime? FechaVencimientoFinanciacion { get; set; }

        public decimal? ImporteFinanciado { get; set; }

        public decimal? ImporteAmortizar { get; set; }

        public decimal? InteresDevolver { get; set; }

        public decimal? ComisionesModificacion { get; set; }

        public decimal? NetoTotalCargo { get; set; }

        public decimal? SaldoPendiente { get; set; }
        
        public DatosFirma DatosFirma { get; set; }

        public bool PermiteBorrar { get; set; }

        public bool PermiteFirmar { get; set; }

        public bool PermiteAnular { get; set; }

        public EstadosOperacionesConsultaConfirming Estado { get; set; }
    }
}
