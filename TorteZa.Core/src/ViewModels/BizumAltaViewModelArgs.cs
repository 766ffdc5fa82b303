/*
 * Carries no data of its own. It only derives from BaseViewModelArgs and adds a parameterless
 * constructor that calls the base one, so it passes along only what the base type defines.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum.GestionUsuario;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Managers;
using TorteZa.Core.Models.Jaltatix;
using TorteZa.Core.Presenters;
using TorteZa.Core.ViewModels.Bizum;
using TorteZa.Core.ViewModels.Bizum.BizumEnviar.Parcial;
using MvvmCross.Commands;
using MvvmCross.Navigation;

namespace TorteZa.Core.ViewModels
{
    public class BizumAltaViewModelArgs : BaseViewModelArgs
    {

        public BizumAltaViewModelArgs() : base()
        {
        }
    }
}
