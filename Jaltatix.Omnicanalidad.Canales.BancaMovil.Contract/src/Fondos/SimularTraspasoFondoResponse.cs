/*
 * Result of simulating a fund transfer. It holds one DatosSimulacionTraspasoResponse for the
 * origin fund and one for the destination, each with commission, units, manager operation date and
 * settlement date. Extra documents are also split per side, alongside the MiFID notice, the
 * amount, and the precontract, exception-validation and global-accounts flags.
 */
using System;
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Fondos
{
    public class SimularTraspasoFondoResponse: SimulacionBaseResponse
    {
        public Guid IdOperacion { get; set; }
        public bool RequierePrecontractual { get; set; }
        public DatosSimulacionTraspasoResponse SimulacionOrigen { get; set; }
        public DatosSimulacionTraspasoResponse SimulacionDestino { get; set; }
        public AvisoMifidDto AvisoMifid { get; set; }
        public IEnumerable<DocumentoFondoDto> DocumentosExtraFondoOrigen { get; set; }
        public IEnumerable<DocumentoFondoDto> DocumentosExtraFondoDestino { get; set; }
        public bool ValidacionDocumentoExcepcion { get; set; }
        public decimal Importe { get; set; }
        public bool RequiereDocumentoCuentasGlobales { get; set; }
        public string UrlDocumentoCuentasGlobales { get; set; }
    }
	public class DatosSimulacionTraspasoResponse
    {
        public decimal Comision { get; set; }
        public decimal Participaciones { get; set; }
        public DateTime FechaOperacionGestora { get; set; }
        public DateTime FechaLiquidacion { get; set; }
    }
}
