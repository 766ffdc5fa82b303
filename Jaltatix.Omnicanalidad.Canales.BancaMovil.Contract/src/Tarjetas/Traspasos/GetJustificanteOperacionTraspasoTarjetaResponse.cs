/*
 * Returns a card transfer receipt as raw bytes, without a file name.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas.Traspasos
{
    public class GetJustificanteOperacionTraspasoTarjetaResponse : BaseApiResponse
    {
        public byte[] Justificante { get; set; }
    }
}
