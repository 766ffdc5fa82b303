/*
 * Carries the detail of one financing cancellation back to the mobile banking channel, alongside
 * whatever BaseApiResponse holds. It returns the operation's identity and creator, the line holder
 * and product, the due date and amounts, signing data, three action flags and a Confirming status.
 */
using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Confirming
{
    /// <summary>
    /// Detail of a financing cancellation; the amounts are nullable, as in the repayment detail.
    /// </summary>
    public class GetDetalleCancelarFinanciacionResponse : BaseApiResponse
    {
        public Guid IdOperacion { get; set; }

        public string UsuarioCreador { get; set; }

        /// <summary>
        /// Both dates here are nullable, so a missing one comes back as null, whereas the
        /// new-financing detail uses DateTime.MinValue instead.
        /// </summary>
        public DateTime? FechaOperacion { get; set; }

        public string NumeroOperacion { get; set; }

        public string TitularLinea { get; set; }

        public string TitularNif { get; set; }

        public string NumeroProducto { get; set; }

        public string CuentaAsociada { get; set; }

        public DateTime? FechaVencimientoFinanciacion { get; set; }

        public decimal? ImporteFinanciado { get; set; }

        public decimal? ImporteCancelar { get; set; }

        public decimal? InteresDevolver { get; set; }

        public decimal? ComisionesModificacion { get; set; }

        public decimal? NetoTotalCargo { get; set; }


        public DatosFirma DatosFirma { get; set; }

        public bool PermiteBorrar { get; set; }

        public bool PermiteFirmar { get; set; }

        public bool PermiteAnular { get; set; }

        public EstadosOperacionesConsultaConfirming Estado { get; set; }
    }
}
