/*
 * Adds one IsValid flag, false by default, to the inherited BaseApiResponse members.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Perfilado
{
    public class ValidarTarjetaPrepagoResponse : BaseApiResponse
    {
        public bool IsValid { get; set; }
    }
}
