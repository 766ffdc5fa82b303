/*
 * Same as FinalizarAprobacionPagoSuscripcionResponse without CodigoError: message, title and an
 * EstadoFirmaOperacionesBizum state.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum.SuscripcionesCobrosDirectos
{
    public class FinalizarCancelacionPagoSuscripcionResponse : BaseApiResponse
    {
        public string Mensaje { get; set; }
        public string Titulo { get; set; }
        public EstadoFirmaOperacionesBizum EstadoFirma { get; set; }
    }
}
