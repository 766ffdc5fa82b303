/*
 * Returns the signature state after a single cancellation ends, together with title and message
 * text.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Domiciliaciones
{
    public class FinalizarOperacionCancelarDomiciliacionResponse
    {
        public EstadoFirma EstadoFirma { get; set; }

        public string Mensaje { get; set; }

        public string Titulo { get; set; }
    }
}
