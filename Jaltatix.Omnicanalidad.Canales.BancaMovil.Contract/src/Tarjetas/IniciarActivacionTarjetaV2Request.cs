/*
 * Names by its id the V2 card activation operation to start.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas
{
    public class IniciarActivacionTarjetaV2Request
    {
        public System.Guid IdOperacion { get; set; }
    }
}
