/*
 * Modification response that returns the updated goal as a full Meta.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas.Consulta;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas.OperacionesMetas
{
    public class ModificarMetaResponse : BaseApiResponse
    {
        public Meta MetaActualizada { get; set; }
    }
}
