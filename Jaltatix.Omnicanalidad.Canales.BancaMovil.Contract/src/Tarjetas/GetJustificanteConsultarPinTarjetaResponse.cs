/*
 * Returns a PIN-query receipt as a name plus raw bytes, without base response fields.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas
{
    public class GetJustificanteConsultarPinTarjetaResponse
    {
        public string Nombre { get; set; }
        public byte[] Justificante { get; set; }
    }
}
