using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Correspondencia;
using MvvmCross.Commands;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Category tile of the correspondence filters: its icon and name, whether it is switched on,
    /// the grouping it asks for, and the screen's apply command, whose availability follows the
    /// tiles that are on.
    /// </summary>
    public class FilterCorrespondenciaTipoDuplicadoViewModel : ParcialBaseViewModel
    {
        private bool _isEnabled;

        public string IconFilter { get; set; }
        public string Name { get; set; }
        public AgrupacionCorrespondenciaEnumDto Agrupacion { get; set; }
        public IMvxCommand ApplyFiltrosCommand { get; set; }

        public bool IsEnabled
        {
            get => _isEnabled;
            set
            {
                SetProperty(ref _isEnabled, value);
                ApplyFiltrosCommand?.RaiseCanExecuteChanged();
            }
        }
    }
}
