using MvvmCross.Commands;
using MvvmCross.ViewModels;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using TorteZa.Core;
using TorteZa.Core.Base.Contract.COMDomain.Canal.Response.Usuarios.EnvioAutorizaciones;
using TorteZa.Core.Controls;
using TorteZa.Core.Managers;
using TorteZa.Core.Models;
using TorteZa.Core.Services;
using TorteZa.Core.Utils;
using System;
using Talvotix.ServiceContract;
using TorteZa.Core.Factories;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum.Parciales;
using TorteZa.Core.ViewModels.Bizum.Parcial;
using ServiceContract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum;
using Talvotix.Contracts.BancaMovil.External.FormDataContractsDTO.v1.Request;
using Talvotix.Contracts.BancaMovil.External.DataContractsDTO.v1;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Navigation arguments for the account-authorization sending screen.
    /// </summary>
    public class BizumEnviarAutorizacionCuentaViewModelArgs : BaseViewModelArgs
    {
        public BizumDatosOperacionItemViewModel DatosOperacion { get; set; }
        /// <summary>
        /// The internal setter means only this assembly can mark the operation as a donation.
        /// </summary>
        public Boolean EsDonacion { get; internal set; }
    }
}
