/*
 * Adds to SimulacionBaseResponse the result of an external fund transfer simulation: the operation
 * id, flags for the pre-contract and document checks, a global-accounts document URL, a MiFID
 * notice, extra documents for the target fund and the amount.
 */
using System;
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Fondos
{
    public class SimularTraspasoExternoFondoResponse : SimulacionBaseResponse
    {
        public Guid IdOperacion { get; set; }

        /// <summary>
        /// The explicit false is the same as the bool default, so leaving it out would change
        /// nothing.
        /// </summary>
        public bool RequierePrecontractual { get; set; } = false;

        public bool ValidacionDocumentoExcepcion { get; set; }

        public bool RequiereDocumentoCuentasGlobales { get; set; }

        /// <summary>
        /// Read this with RequiereDocumentoCuentasGlobales; nothing here requires a URL when that
        /// flag is true.
        /// </summary>
        public string UrlDocumentoCuentasGlobales { get; set; }

        public AvisoMifidDto AvisoMifid { get; set; }

        public IEnumerable<DocumentoFondoDto> DocumentosExtraFondoDestino { get; set; }

        public decimal Importe { get; set; }
    }
}
