/*
 * Starts a dental operation for a given IdOperacion, carrying the quote inputs plus delivery
 * details; unlike the funeral version, FechaEfectoSeguro is not nullable.
 */
using System;
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Dental.Contratacion
{
    public class IniciarOperacionSeguroDentalRequest
    {
        public Guid IdOperacion { get; set; }
        public FormasPagoSeguroDental FormaDePago { get; set; }
        public DateTime FechaEfectoSeguro { get; set; } = default!;
        public TomadorSeguroDental Tomador { get; set; } = default!;
        public IEnumerable<AseguradoDental> Asegurados { get; set; } = default!;
        public DatosEnvioSeguroDental DatosEnvio { get; set; } = default!;
    }
}
