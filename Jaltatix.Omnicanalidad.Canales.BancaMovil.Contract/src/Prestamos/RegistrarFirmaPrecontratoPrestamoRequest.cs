/*
 * Registers a precontract signature for a simulation, with a flag for whether insurance is
 * attached.
 */
using Newtonsoft.Json;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Prestamos
{
    public class RegistrarFirmaPrecontratoPrestamoRequest
    {
        public string IdSimulacion { get; set; }
        public bool TieneSeguro { get; set; }
    }
}
