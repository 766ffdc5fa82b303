/*
 * Response data object for changing the CuentaAbono of a set of invoices, listing each affected
 * invoice as a FacturaModificarCuentaFacturas item.
 */
using System;
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.ConfirmingProveedores
{
    public class GetDetalleModificarCuentaFacturasResponse : BaseApiResponse
    {
        public Guid IdOperacion { get; set; }
        public string NombreCreador { get; set; }
        public DateTime? FechaOperacion { get; set; }
        public string NumeroOperacion { get; set; }

        public DatosFirma DatosFirma { get; set; }

        public bool PermiteBorrar { get; set; }

        public bool PermiteFirmar { get; set; }
        public EstadosOperacionesConsultaConfirmingProv Estado { get; set; }
        /// <summary>
        /// The ordenante tax id is named NifOrdenante here, while the other supplier confirming
        /// responses use CifOrdenante.
        /// </summary>
        public string NifOrdenante { get; set; }
        public string NombreOrdenante { get; set; }
        public string CuentaAbono { get; set; }
        public IEnumerable<FacturaModificarCuentaFacturas> Facturas { get; set; }

    }
}
