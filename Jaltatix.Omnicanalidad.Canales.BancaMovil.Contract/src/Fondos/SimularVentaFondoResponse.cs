/*
 * Result of simulating a fund sale: operation id, simulated commission, units and withholdings,
 * manager operation date, ISIN, amount and extra documents. Unlike the purchase and transfer
 * simulations, it has no MiFID notice and no precontract flag.
 */
using System;
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Fondos
{
    public class SimularVentaFondoResponse: SimulacionBaseResponse
    {
        public Guid IdOperacion { get; set; }
        public decimal ComisionSimulacion { get; set; }
        public decimal ParticipacionesSimulacion { get; set; }
        public decimal RetencionesSimulacion { get; set; }
        public DateTime FechaOperacionGestora { get; set; }
        public string CodigoIsin { get; set; }
        public decimal Importe { get; set; }
        public IEnumerable<DocumentoFondoDto> DocumentosExtraFondo { get; set; }
    }
}
