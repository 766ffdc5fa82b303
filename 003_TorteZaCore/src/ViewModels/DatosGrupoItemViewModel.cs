using System;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Managers;
using TorteZa.Core.Models.ApiResponses.Login;
using TorteZa.Core.Presenters;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Firmas;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.PosicionConsolidada;
using Microsoft.Maui.Storage;
using MvvmCross.Commands;
using MvvmCross.Plugin.Messenger;
using MvvmCross.ViewModels;
using TorteZa.Core.Utils;
using TorteZa.Core.Users;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.FrontApi;
using TorteZa.Core.Services;
using TorteZa.Core.ConstantsModels;
using TorteZa.Core.Models;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Bindable item holding a single group name; SetProperty raises change notification only when
    /// the new value differs.
    /// </summary>
    public class DatosGrupoItemViewModel : ParcialBaseViewModel
    {
        private String _grupo;
        public String Grupo
        {
            get { return _grupo; }
            set
            {
                SetProperty(ref _grupo, value);
            }
        }
    }
}
