/*
 * Home insurance queries: one asynchronous call for the policy detail and one for the policy, each
 * with its own request type and response.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Hogar.Consultas;
using System.Threading.Tasks;

namespace TorteZa.Core.JaltatixManagers
{
    public interface IConsultasSegurosHogarManager
    {
        Task<GetDetalleSeguroHogarResponse> GetDetalleSeguroHogar(GetDetalleSeguroHogarRequest request);
        Task<GetPolizaSeguroHogarResponse> GetPolizaSeguroHogar(GetPolizaSeguroHogarRequest request);
    }
}
