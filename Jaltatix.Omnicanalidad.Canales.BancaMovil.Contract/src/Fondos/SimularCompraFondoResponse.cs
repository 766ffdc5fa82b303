/*
 * Result of simulating a fund purchase. It holds the operation id, the simulated commission and
 * units, the manager operation and settlement dates, a MiFID notice, extra fund documents,
 * precontract and exception-validation flags, and a global-accounts document flag with that
 * document's URL.
 */
using System;
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Fondos
{
    public class SimularCompraFondoResponse: SimulacionBaseResponse
    {
        public Guid IdOperacion { get; set; }
        public bool RequierePrecontractual { get; set; }
        public decimal ComisionSimulacion { get; set; }
        public decimal ParticipacionesSimulacion { get; set; }
        public DateTime FechaOperacionGestora { get; set; }
        public DateTime FechaLiquidacion { get; set; }
        public AvisoMifidDto AvisoMifid { get; set; }
        public IEnumerable<DocumentoFondoDto> DocumentosExtraFondo { get; set; }
        public bool ValidacionDocumentoExcepcion { get; set; }
        public bool RequiereDocumentoCuentasGlobales { get; set; }
        public string UrlDocumentoCuentasGlobales {get; set; }
    }
}
