/*
 * Declares one asynchronous lookup of a post-financed movement's detail, keyed by operation Guid
 * and returning the post-financing response.
 */
using System;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas.Financiacion.PostFinanciacion;
namespace TorteZa.Core.JaltatixManagers.CuentasFinanciacion.PostFinanciacion
{
    public interface ICuentasPostFinanciacionManager
    {
        Task<GetDetalleMovimientoPostFinanciacionResponse> GetDetalleMovimientoPostFinanciado(Guid idOperacion);
    }
}
