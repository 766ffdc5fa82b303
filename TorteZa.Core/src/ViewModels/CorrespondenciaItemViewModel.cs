/*
 * Plain holder with no behavior that pairs an observable collection of key/value filter entries
 * with the correspondence request they belong to.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Correspondencia;
using TorteZa.Core.Models;
using TorteZa.Core.Services.AdobeAnalyticsService;
using MvvmCross;
using MvvmCross.Commands;
using System.Collections.ObjectModel;

namespace TorteZa.Core.ViewModels
{
    public class CorrespondenciaItemViewModel
    {
        public ObservableCollection<KeyValueString> Filtros { get; set; }

        public GetCorrespondenciaRequest Request { get; set; }
    }
}
