/*
 * Returns a card's BIN and plastic identifier, both as plain strings.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas
{
    public class GetPlasticoTarjetaResponse
    {
        public string Bin { get; set; }
        public string Plastico { get; set; }
    }
}
