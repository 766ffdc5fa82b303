/*
 * Outcome of finishing a dental operation: a signing status plus a title and a message. Unlike the
 * funeral version, it extends BaseApiResponse.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Dental
{
    public class FinalizarOperacionSeguroDentalResponse : BaseApiResponse
    {
        public EstadoFirmaSeguroDental EstadoFirma { get; set; }
        public string Mensaje { get; set; } = default!;
        public string Titulo { get; set; } = default!;
    }
}
