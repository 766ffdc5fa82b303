/*
 * Names by its id the V2 payment-mode change operation to start.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas
{
    public class IniciarCambioModalidadPagoV2Request
    {

        public System.Guid IdOperacion { get; set; }
    }
}
