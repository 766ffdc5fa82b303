/*
 * Starts a PIN query; its only input is the creator's name.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas
{
    public class ConsultarPinTarjetaIniciarRequest
    {
        public string NombreCreador { get; set; }
    }
}
