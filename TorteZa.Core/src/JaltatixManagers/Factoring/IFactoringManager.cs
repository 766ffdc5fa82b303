/*
 * Declares two asynchronous factoring detail lookups, one for advances and one for drawdowns, both
 * keyed by operation Guid.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Factoring;
using MvvmCross;
using System;
using System.Threading.Tasks;

namespace TorteZa.Core.JaltatixManagers.Factoring
{
    public interface IFactoringManager
    {
        Task<AnticipoDetalleResponse> DetalleAnticipo(Guid idOperacion);
        Task<DisposicionDetalleResponse> DetalleDisposicion(Guid idOperacion);
    }
}
