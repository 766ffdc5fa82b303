/*
 * Carries the operation details and a donation flag to the screen that sends an account
 * authorization.
 */
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using TorteZa.Core;
using TorteZa.Core.Managers;
using TorteZa.Core.Models;
using TorteZa.Core.Services;
using System;
using TorteZa.Core.ViewModels.Bizum.Parcial;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum;

namespace TorteZa.Core.ViewModels
{
    public class BizumEnviarAutorizacionCuentaViewModelArgs : BaseViewModelArgs
    {
        public BizumDatosOperacionItemViewModel DatosOperacion { get; set; }
        /// <summary>
        /// The setter is internal, so only code in this assembly can mark the request as a
        /// donation.
        /// </summary>
        public Boolean EsDonacion { get; internal set; }
    }
}
