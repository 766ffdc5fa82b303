/*
 * Reads the current user's family role and whether they are a minor; neither call takes a user
 * argument.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum.ContratosFamilia;
using System.Threading.Tasks;

namespace TorteZa.Core.JaltatixManagers
{
    public interface IContratosFamiliaManager
    {
        Task<ObtenerRolFamiliaResponse> ObtenerRolFamilia();
        Task<bool> EsMenorFamilia();
    }
}
