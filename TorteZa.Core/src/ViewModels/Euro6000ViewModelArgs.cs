/*
 * Argument object holding the flag that picks modification over new registration, plus an
 * associated product number.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Euro6000Plus;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Managers;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using System.Net.Mail;

namespace TorteZa.Core.ViewModels
{
    public class Euro6000ViewModelArgs : BaseViewModelArgs
    {
        /// <summary>
        /// The same flag as in the confirmation and signing argument types, but with a public
        /// setter.
        /// </summary>
        public bool ModificarProductoAsociado { get; set; }
        public string NumeroProductoAsociado { get; set; }
    }
}
