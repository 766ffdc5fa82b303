/*
 * Row model for one contract in CambiarContratoViewModel. Every property raises change
 * notification through SetProperty, so the list reflects the parent flipping Seleccionado or
 * Predeterminado on existing rows without being rebuilt. The parent also injects its two selection
 * commands into every row it creates.
 */
using MvvmCross.Commands;

namespace TorteZa.Core.ViewModels
{
    public class ContratoItemViewModel : ParcialBaseViewModel
    {
        private string _Codigo;
        public string Codigo
        {
            get => _Codigo;
            set => SetProperty(ref _Codigo, value);
        }

        private string _nombre;
        public string Nombre
        {
            get => _nombre;
            set => SetProperty(ref _nombre, value);
        }

        private string _valor;
        public string Valor
        {
            get => _valor;
            set => SetProperty(ref _valor, value);
        }

        /// <summary>
        /// The parent sets this on rows whose Codigo matches the tapped row and clears it on the
        /// rest. Initialize sets it where Valor equals the contract in use.
        /// </summary>
        private bool _seleccionado;
        public bool Seleccionado
        {
            get => _seleccionado;
            set => SetProperty(ref _seleccionado, value);
        }

        private string _textoPredeterminado;
        public string TextoPredeterminado
        {
            get => _textoPredeterminado;
            set => SetProperty(ref _textoPredeterminado, value);
        }

        /// <summary>
        /// Default flag, kept in the same way as Seleccionado by the parent's default command.
        /// </summary>
        private bool _predeterminado;
        public bool Predeterminado
        {
            get => _predeterminado;
            set => SetProperty(ref _predeterminado, value);
        }

        /// <summary>
        /// The parent sets this to true on every row it builds.
        /// </summary>
        private bool _predeterminadoVisible;
        public bool PredeterminadoVisible
        {
            get => _predeterminadoVisible;
            set => SetProperty(ref _predeterminadoVisible, value);
        }

        /// <summary>
        /// The same command instance from the parent is set on every row, so running it changes the
        /// parent's state and all rows together.
        /// </summary>
        private IMvxCommand<ContratoItemViewModel> _seleccionarContratoCommand;
        public IMvxCommand<ContratoItemViewModel> SeleccionarContratoCommand
        {
            get => _seleccionarContratoCommand;
            set => SetProperty(ref _seleccionarContratoCommand, value);
        }

        private IMvxCommand<ContratoItemViewModel> _seleccionarContratoPredeterminadoCommand;
        public IMvxCommand<ContratoItemViewModel> SeleccionarContratoPredeterminadoCommand
        {
            get => _seleccionarContratoPredeterminadoCommand;
            set => SetProperty(ref _seleccionarContratoPredeterminadoCommand, value);
        }
    }
}
