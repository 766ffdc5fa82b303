/*
 * Carries an observable list of key/value string filters as view model arguments.
 */
using TorteZa.Core.Models;
using System.Collections.ObjectModel;

namespace TorteZa.Core.ViewModels
{
    public class CorrespondenciaFiltroViewModelArgs : BaseViewModelArgs
    {
        public CorrespondenciaFiltroViewModelArgs()
        {
        }

        /// <summary>
        /// Null until assigned, because the empty constructor does not create the collection.
        /// </summary>
        public ObservableCollection<KeyValueString> Filtros { get; set; }
    }
}
