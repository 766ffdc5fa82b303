/*
 * Response adding no members beyond what BaseApiResponse provides.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Contratos
{
    public class RechazarContratoCondicionesFamiliaResponse : BaseApiResponse
    {
    }
}
