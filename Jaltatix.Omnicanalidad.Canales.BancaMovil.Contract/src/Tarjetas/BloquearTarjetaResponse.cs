/*
 * Block-card response: the inherited base response fields plus one error message string.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas
{
    public class BloquearTarjetaResponse : BaseApiResponse
    {
        public string ErrorMessage { get; set; }
    }
}
