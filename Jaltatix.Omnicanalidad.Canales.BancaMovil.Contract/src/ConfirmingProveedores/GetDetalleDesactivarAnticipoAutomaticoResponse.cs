/*
 * Carries the detail of one supplier request to turn off automatic advance. It returns the
 * operation's identity and creator, the assignor and payer, signing data, three action flags and a
 * supplier-side status.
 */
using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.ConfirmingProveedores
{
    /// <summary>
    /// Detail of turning off automatic advance for a supplier.
    /// </summary>
    public class GetDetalleDesactivarAnticipoAutomaticoResponse : BaseApiResponse
    {
        public Guid IdOperacion { get; set; }
        public string NombreCreador { get; set; }
        public string NombreCedente { get; set; }
        public string CifCedente { get; set; }
        public string NombreOrdenante { get; set; }
        public string CifOrdenante { get; set; }
        public DateTime? FechaOperacion { get; set; }
        public string NumeroOperacion { get; set; }

        public DatosFirma DatosFirma { get; set; }

        public bool PermiteBorrar { get; set; }

        public bool PermiteFirmar { get; set; }

        public bool PermiteAnular { get; set; }

        /// <summary>
        /// This uses the supplier enum, not the Confirming one.
        /// </summary>
        public EstadosOperacionesConsultaConfirmingProv Estado { get; set; }

        public bool TieneRecurso { get; set; }
        public string ClalfOrdenante { get; set; }
        public string ClaveOrdenante { get; set; }
        /// <summary>
        /// A single Cuenta takes the place of the old and new accounts, and there are none of the
        /// interest and commission terms that the activation detail carries.
        /// </summary>
        public string Cuenta { get; set; }
    }
}
