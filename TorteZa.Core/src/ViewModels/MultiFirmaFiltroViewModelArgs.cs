/*
 * Holds a filter item, a flag and four string lists as settable properties with no initial values,
 * so each list stays null unless the caller assigns it.
 */
using TorteZa.Core.Services;
using Microsoft.Maui.ApplicationModel;
using MvvmCross.Base;
using MvvmCross.IoC;
using MvvmCross.Localization;
using MvvmCross.Logging;
using MvvmCross.Navigation;
using MvvmCross.Plugin.Messenger;
using System.Collections.Generic;
using System.Web;

namespace TorteZa.Core.ViewModels
{
    public class MultiFirmaFiltroViewModelArgs
    {
        public MultiFirmaFiltroItemViewModel Filtro { get; set; }

        public bool EsOperacionFirmada { get; set; }

        public List<string> Productos { get; set; }

        public List<string> Operaciones { get; set; }

        public List<string> UsuariosCreadores { get; set; }

        public List<string> FechasCaducidad { get; set; }
    }
}
