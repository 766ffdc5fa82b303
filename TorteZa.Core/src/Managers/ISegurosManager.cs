/*
 * Contract for insurance. It lists insurance types that can be contracted and the user's risk
 * policies, and fetches a string per insurance type.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

using TorteZa.Core.Models;
using TorteZa.Core.ViewModels;

namespace TorteZa.Core.Managers
{
    public interface ISegurosManager
    {
        Task<IEnumerable<SeguroTipoSeleccionMenuViewModel>> ListadoSegurosContratacion();
        Task<IEnumerable<SeguroListItemViewModel>> GetSegurosRiesgoCyvelin();
        Task<string> GetOpinator(TipoSeguro tipoSeguro);
    }
}
