using Jaltatix.Omnicanalidad.Components.DataAccess;
using Jaltatix.Omnicanalidad.Components.ExceptionManagement;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas
{
    /// <summary>
    /// Response for executing transfer between goals operation
    /// </summary>
    public class EjecutarTraspasoEntreMetasResponse : BaseApiResponse
    {
    }
}
