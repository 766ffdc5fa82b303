/*
 * Health insurance queries: an asynchronous detail lookup and a policy lookup, each taking a
 * dedicated request and returning its matching response type.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Salud.Consultas;
using System.Threading.Tasks;

namespace TorteZa.Core.JaltatixManagers
{
    public interface IConsultasSegurosSaludManager
    {
        Task<GetDetalleSeguroSaludResponse> GetDetalleSeguroSalud(GetDetalleSeguroSaludRequest request);
        Task<GetPolizaSeguroSaludResponse> GetPolizaSeguroSalud(GetPolizaSeguroSaludRequest request);
    }
}
