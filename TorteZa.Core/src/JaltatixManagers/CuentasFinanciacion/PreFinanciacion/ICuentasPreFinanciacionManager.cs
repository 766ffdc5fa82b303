/*
 * Declares one asynchronous lookup of a pre-financed movement's detail, keyed by operation Guid
 * and returning the pre-financing response type.
 */
using System;
using System.Threading.Tasks;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas.Financiacion.PreFinanciacion;

namespace TorteZa.Core.JaltatixManagers.CuentasFinanciacion.PreFinanciacion
{
    public interface ICuentasPreFinanciacionManager
    {
        Task<GetDetalleMovimientoPreFinanciacionResponse> GetDetalleMovimientoPreFinanciado(Guid idOperacion);
    }
}
