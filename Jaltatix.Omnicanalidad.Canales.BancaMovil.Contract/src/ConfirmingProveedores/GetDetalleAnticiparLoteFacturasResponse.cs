/*
 * Response data object for an advance of a batch of invoices. It holds the operation header,
 * ordenante and cedente data, the advance date and terms, and the advanced invoices as
 * FacturaLoteAnticipo items.
 */
using System;
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.ConfirmingProveedores
{
    public class GetDetalleAnticiparLoteFacturasResponse : BaseApiResponse
    {
        public EstadosOperacionesConsultaConfirmingProv Estado { get; set; }

        public DateTime? FechaOperacion { get; set; }

        public string NombreCreador { get; set; }

        public Guid IdOperacion { get; set; }

        public string NumeroOperacion { get; set; }

        public string CifOrdenante { get; set; }

        public string ClaveOrdenante { get; set; }

        public string NombreOrdenante { get; set; }

        public string CifCedente { get; set; }

        public string NombreCedente { get; set; }

        public string ClaveCedente { get; set; }

        public bool TieneRecurso { get; set; }

        public string CuentaNuevaAbono { get; set; }

        public DateTime? FechaAnticipo { get; set; }

        public ModalidadInteresAnticipo ModalidadInteresAnticipo { get; set; }

        public string Referencial { get; set; }

        /// <summary>
        /// These terms are nullable decimals, while the per-invoice amounts in FacturaLoteAnticipo
        /// are not, so an unset term is null here but an unset invoice amount is 0.
        /// </summary>
        public decimal? MinimoComision { get; set; }
        public decimal? PorcentajeInteres { get; set; }
        public decimal? PorcentajeComision { get; set; }

        /// <summary>
        /// FacturasAnticipadas is not initialized and stays null until assigned.
        /// </summary>
        public IEnumerable<FacturaLoteAnticipo> FacturasAnticipadas { get; set; }

        public DatosFirma DatosFirma { get; set; }

        /// <summary>
        /// This response has PermiteAnular alongside PermiteBorrar and PermiteFirmar, whereas
        /// GetDetalleInformarCuentaResponse and GetDetalleModificarCuentaFacturasResponse carry
        /// only the latter two.
        /// </summary>
        public bool PermiteBorrar { get; set; }

        public bool PermiteFirmar { get; set; }

        public bool PermiteAnular { get; set; }
    }
}
