/*
 * Finishing a mobile top-up returns its signing state enum, a message and a title.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas.RecargaMovil
{
    public class FinalizarOperacionRecargaMovilResponse : BaseApiResponse
    {
        public EstadoFirmaRecargaMovil EstadoFirma { get; set; }
        public string Mensaje { get; set; }
        public string Titulo { get; set; }
    }
}
