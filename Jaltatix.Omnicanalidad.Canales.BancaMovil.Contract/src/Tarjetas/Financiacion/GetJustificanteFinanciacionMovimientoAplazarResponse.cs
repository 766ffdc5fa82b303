/*
 * Returns the deferral receipt as raw bytes with its name, over BaseApiResponse.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas.Financiacion
{
    public class GetJustificanteFinanciacionMovimientoAplazarResponse : BaseApiResponse
    {
        public byte[] Justificante { get; set; }
        public string NombreJustificante { get; set; }
    }
}
