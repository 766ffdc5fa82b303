/*
 * Response data object for the detail of an operation that informs a CuentaAbono in supplier
 * confirming, with ordenante and cedente identities and the TieneRecurso flag.
 */
using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.ConfirmingProveedores
{
    public class GetDetalleInformarCuentaResponse : BaseApiResponse
    {
        public Guid IdOperacion { get; set; }
        public string NombreCreador { get; set; }
        public DateTime? FechaOperacion { get; set; }
        public string NumeroOperacion { get; set; }
        public string CifOrdenante { get; set; }
        public string ClaveOrdenante { get; set; }
        public string NombreOrdenante { get; set; }
        public string CifCedente { get; set; }
        public string NombreCedente { get; set; }
        public bool TieneRecurso { get; set; }
        public string CuentaAbono { get; set; }

        public DatosFirma DatosFirma { get; set; }

        /// <summary>
        /// Only PermiteBorrar and PermiteFirmar exist here; this response has no PermiteAnular
        /// flag, and both flags read false when unset.
        /// </summary>
        public bool PermiteBorrar { get; set; }

        public bool PermiteFirmar { get; set; }

        public EstadosOperacionesConsultaConfirmingProv Estado { get; set; }
    }
}
