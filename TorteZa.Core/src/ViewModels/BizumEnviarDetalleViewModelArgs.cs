/*
 * Carries the operation data handed to the send detail screen.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum.BizumEntrePersonas;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Managers;
using TorteZa.Core.Presenters;
using TorteZa.Core.ViewModels.Bizum.Parcial;
using MvvmCross;

namespace TorteZa.Core.ViewModels
{
    public class BizumEnviarDetalleViewModelArgs : BaseViewModelArgs
    {
        /// <summary>
        /// Same operation model type that the invitation detail args carry.
        /// </summary>
        public BizumDatosOperacionItemViewModel DatosOperacion { get; set; }
    }
}
