/*
 * Returns a signing URL and the operation id, the id as a string although requests send it as a
 * Guid.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas.RecargaMovil
{
    public class ContinuarPendienteRecargaMovilTarjetaResponse : BaseApiResponse
    {
        public string UrlFirma { get; set; }
        public string IdOperacion { get; set; }
    }
}
