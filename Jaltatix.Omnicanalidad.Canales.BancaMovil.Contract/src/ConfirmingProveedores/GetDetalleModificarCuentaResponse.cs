/*
 * Carries the detail of one change of a supplier's payout account. It returns the operation's
 * identity and creator, the payer and assignor, the recourse flag, signing data, two action flags
 * and a supplier-side status.
 */
using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.ConfirmingProveedores
{
    /// <summary>
    /// Detail of changing a supplier's payout account, with both the old and the new account and no
    /// PermiteAnular flag.
    /// </summary>
    public class GetDetalleModificarCuentaResponse : BaseApiResponse
    {
        public Guid IdOperacion { get; set; }
        public string NombreCreador { get; set; }
        public DateTime? FechaOperacion { get; set; }
        public string NumeroOperacion { get; set; }
        /// <summary>
        /// Only ClaveOrdenante is sent here, while the automatic-advance details also send
        /// ClalfOrdenante beside it.
        /// </summary>
        public string ClaveOrdenante { get; set; }
        public string CifOrdenante { get; set; }
        public string NombreOrdenante { get; set; }
        public string CifCedente { get; set; }
        public string NombreCedente { get; set; }
        public bool TieneRecurso { get; set; }
        /// <summary>
        /// Both accounts are plain strings, and this type enforces no format on them.
        /// </summary>
        public string CuentaNueva { get; set; }
        public string CuentaAnterior { get; set; }

        public DatosFirma DatosFirma { get; set; }

        public bool PermiteBorrar { get; set; }

        public bool PermiteFirmar { get; set; }

        public EstadosOperacionesConsultaConfirmingProv Estado { get; set; }

    }
}
