/*
 * Response data object for the detail of an automatic advance activation in supplier confirming.
 * It combines operation header data, ordenante and cedente identities, interest and fee terms, and
 * the old and new accounts in CuentaAnterior and CuentaNueva.
 */
using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.ConfirmingProveedores
{
    public class GetDetalleActivarAnticipoAutomaticoResponse : BaseApiResponse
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
        /// Estado uses EstadosOperacionesConsultaConfirmingProv, not the
        /// EstadosOperacionesConsultaConfirming type used by the Confirming namespace responses.
        /// </summary>
        public EstadosOperacionesConsultaConfirmingProv Estado { get; set; }

        public bool TieneRecurso { get; set; }
        public string ClalfOrdenante { get; set; }
        public string ClaveOrdenante { get; set; }
        public ModalidadInteresAnticipo ModalidadInteresAnticipo { get; set; }
        public string Referencial { get; set; }
        /// <summary>
        /// The three rate and fee terms are nullable, so null marks an absent value while 0 is a
        /// real zero.
        /// </summary>
        public decimal? PorcentajeInteres { get; set; }
        public decimal? PorcentajeComision { get; set; }
        public decimal? MinimoComision { get; set; }
        public string CuentaAnterior { get; set; }
        public string CuentaNueva { get; set; }
    }
}
