/*
 * Declares one asynchronous call returning the detail of a direct-debit authorization
 * configuration operation, looked up by its operation Guid.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Domiciliaciones.ConfigurarAutorizacion;
using MvvmCross;
using System;
using System.Threading.Tasks;

namespace TorteZa.Core.JaltatixManagers.Domiciliaciones
{
    public interface IDomiciliacionesConfigurarAutorizacionManager
    {
        Task<GetDetalleOperacionConfigurarAutorizacionDomiciliacionResponse> GetDetalleOperacionConfigurarAutorizacion(Guid idOperacion);
    }
}
