/*
 * Response for signing the auto pre-contract, carrying only the BaseApiResponse members.
 */
using System.Runtime.Serialization;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Auto.Contratacion
{
    [DataContract]  
    public class FirmarPrecontratoSeguroAutomovilResponse : BaseApiResponse
    {
    }
}
