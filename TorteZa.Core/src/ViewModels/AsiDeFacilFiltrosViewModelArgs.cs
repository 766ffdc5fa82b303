/*
 * Navigation arguments that hold an observable collection of string key/value pairs named Filtros;
 * the class has no behaviour of its own.
 */
using System.Collections.ObjectModel;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Configuracion.VideosTutoriales;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Managers;
using TorteZa.Core.Models;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Plugin.JsonLocalization;

namespace TorteZa.Core.ViewModels
{
    public class AsiDeFacilFiltrosViewModelArgs : BaseViewModelArgs
    {
        public ObservableCollection<KeyValueString> Filtros { get; set; }

    }

}
