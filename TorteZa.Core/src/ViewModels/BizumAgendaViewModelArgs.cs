/*
 * Carries the Bizum recipients chosen on one screen to the next screen as navigation arguments, on
 * top of the shared base argument type; the list can be replaced or left null.
 */
using System.Collections.Generic;
using MvvmCross.ViewModels;
using TorteZa.Core.Models;
using Microsoft.Maui.Devices.Sensors;
using MvvmCross.Commands;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Services.Session;
using System.Runtime.CompilerServices;
using MvvmCross.Plugin.Messenger;
using TorteZa.Core.JaltatixManagers.BizumComun;
using TorteZa.Core.ViewModels.Bizum;

namespace TorteZa.Core.ViewModels
{
    public class BizumAgendaViewModelArgs : BaseViewModelArgs
    {
        public IList<BizumDestinatarioViewModel> Seleccionados { get; set; }
    }
}
