/*
 * Adds one EsPrepago flag, false by default, to the inherited IniciarOperacionResponse.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Perfilado
{
    public class IniciarOperacionAltaTarjetaPrepagoResponse : IniciarOperacionResponse
    {
        public bool EsPrepago { get; set; }
    }
}
