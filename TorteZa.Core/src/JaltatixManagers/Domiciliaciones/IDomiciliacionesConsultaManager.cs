/*
 * Declares one asynchronous direct-debit query that takes a request object and returns the
 * matching response.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Domiciliaciones;
using System.Threading.Tasks;

namespace TorteZa.Core.JaltatixManagers.Domiciliaciones
{
    public interface IDomiciliacionesConsultaManager
    {
        Task<GetDomiciliacionesResponse> GetDomiciliaciones(GetDomiciliacionesRequest request);
    }
}
