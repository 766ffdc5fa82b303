
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas
{
    /// <summary>
    /// Response for executing transfer between goals operation
    /// </summary>
    public class EjecutarTraspasoEntreMetasResponse : BaseApiResponse
    {
    }
}
