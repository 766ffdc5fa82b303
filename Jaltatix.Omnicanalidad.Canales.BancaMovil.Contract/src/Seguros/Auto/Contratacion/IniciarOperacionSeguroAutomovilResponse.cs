/*
 * Auto insurance start response, inheriting IniciarOperacionResponse unchanged.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Auto.Contratacion
{
    using System.Runtime.Serialization;

    [DataContract]
    public class IniciarOperacionSeguroAutomovilResponse : IniciarOperacionResponse
    {
    }
}
