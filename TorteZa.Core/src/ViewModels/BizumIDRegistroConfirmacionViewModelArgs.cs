/*
 * Carries a merchant name and an operation identifier to the registration confirmation screen.
 */
using TorteZa.Core.JaltatixManagers.BizumID;
using TorteZa.Core.Models.Jaltatix;
using TorteZa.Core.Presenters;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum.BizumID;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using MvvmCross.ViewModels;
using Newtonsoft.Json;

namespace TorteZa.Core.ViewModels
{
    public class BizumIDRegistroConfirmacionViewModelArgs
    {
        public string NombreComercio { get; set; }
        /// <summary>
        /// The internal setter means only code in this assembly can assign IdOperacion.
        /// </summary>
        public string IdOperacion { get; internal set; }
    }
}
