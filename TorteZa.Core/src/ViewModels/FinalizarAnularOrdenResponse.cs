/*
 * Plain result holder that pairs a signature state from the plans contract with a message and a
 * title.
 */
namespace TorteZa.Core.ViewModels
{
    public class FinalizarAnularOrdenResponse
    {
        public Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Planes.EstadoFirmaPlanEnum EstadoFirma { get; set; }
        public string Mensaje { get; set; }
        public string Titulo { get; set; }
    }
}
