/*
 * Returns the signature state after a registration ends, together with message and title text.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Euro6000Plus
{
    public class FinalizarOperacionRegistroAltaEuro6000PlusResponse
    {
        public EstadoFirma EstadoFirma { get; set; }

        public string Mensaje { get; set; }

        public string Titulo { get; set; }
    }
}
