/*
 * Gives the detail of one debit-configuration operation: its id, type and state, the debit's
 * issuer, references, charge account and holder, and the authorisation type before and after the
 * change. The restriction detail comes as one AutorizacionRestringida and a list of
 * AutorizacionEspecifica entries. Status and Message are kept apart from the members inherited
 * from BaseApiResponse.
 */
using System;
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Domiciliaciones
{
    public class GetDetalleOperacionConfigurarDomiciliacionResponse : BaseApiResponse
    {
        public RequestStatus Status { get; set; }

        public string Message { get; set; }

        /// <summary>
        /// Guid is a value type, so if it is never set it holds Guid.Empty, not null.
        /// </summary>
        public Guid IdOperacion { get; set; }

        public TipoOperacionDomiciliacion TipoOperacion { get; set; }

        public EstadoOperacionDomiciliaciones Estado { get; set; }

        public DateTime? FechaOperacion { get; set; }

        public string Emisora { get; set; }

        public string ReferenciaDomiciliacion { get; set; }

        public string ReferenciaMandato { get; set; }

        public string CuentaCargo { get; set; }

        public string Titular { get; set; }

        /// <summary>
        /// Read this with TipoAutorizacionNueva to get the before and after of the change.
        /// </summary>
        public TipoAutorizacion TipoAutorizacionActual { get; set; }

        public TipoAutorizacion TipoAutorizacionNueva { get; set; }

        public AutorizacionRestringida AutorizacionRestringida { get; set; }

        public IEnumerable<AutorizacionEspecifica> AutorizacionesEspecificas { get; set; }
    }
}
