/*
 * Creation request that reuses every AhorroPorcentualIngresoBase field unchanged and adds nothing
 * of its own.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas.Consulta;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas.OperacionesMetas
{
    public class IniciarCreacionAhorroPorcentualMetaRequest : AhorroPorcentualIngresoBase
    {
    }
}
