/*
 * Two asynchronous lookups for a car insurance policy, its detail and the policy itself, each
 * taking its own request object and returning the matching response.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Auto.Consultas;
using System.Threading.Tasks;

namespace TorteZa.Core.JaltatixManagers
{
    public interface IConsultasSegurosAutoManager
    {
        Task<GetDetalleSeguroAutomovilResponse> GetDetalleSeguroAutomovil(GetDetalleSeguroAutomovilRequest request);
        Task<GetPolizaSeguroAutomovilResponse> GetPolizaSeguroAutomovil(GetPolizaSeguroAutomovilRequest request);
    }
}
