/*
 * Bindable row model with a single group name. Assigning Grupo through SetProperty notifies bound
 * views only when the value changes, and a null name is accepted.
 */
using System;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Managers;
using TorteZa.Core.Presenters;
using Microsoft.Maui.Storage;
using MvvmCross.Commands;
using MvvmCross.Plugin.Messenger;
using MvvmCross.ViewModels;
using TorteZa.Core.Services;
using TorteZa.Core.Models;

namespace TorteZa.Core.ViewModels
{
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
