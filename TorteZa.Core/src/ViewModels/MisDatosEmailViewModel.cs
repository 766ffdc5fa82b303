/*
 * Holds one email entry as bindable state: the address, whether it is the principal one, an index
 * and an editable flag, each raised to bindings through SetProperty when it changes. The selection
 * command is set from outside and receives the entry itself, and Clone produces a detached copy of
 * the entry.
 */
using MvvmCross.Commands;

namespace TorteZa.Core.ViewModels
{
    public class MisDatosEmailViewModel : ParcialBaseViewModel
    {
        string _email;
        public string Email
        {
            get { return _email; }
            set
            {
                this.SetProperty(ref _email, value, nameof(Email));
            }
        }

        bool _esPrincipal;
        public bool EsPrincipal
        {
            get { return _esPrincipal; }
            set
            {
                this.SetProperty(ref _esPrincipal, value, nameof(EsPrincipal));
            }
        }

        int _indicador;
        public int Indicador
        {
            get { return _indicador; }
            set
            {
                this.SetProperty(ref _indicador, value, nameof(Indicador));
            }
        }

        bool _editable;
        public bool Editable
        {
            get { return _editable; }
            set
            {
                this.SetProperty(ref _editable, value, nameof(Editable));
            }
        }

        IMvxAsyncCommand<MisDatosEmailViewModel> _seleccionarEmailPrincipalCommand;
        public IMvxAsyncCommand<MisDatosEmailViewModel> SeleccionarEmailPrincipalCommand
        {
            get => _seleccionarEmailPrincipalCommand;
            set => SetProperty(ref _seleccionarEmailPrincipalCommand, value, nameof(SeleccionarEmailPrincipalCommand));
        }



        /// <summary>
        /// Builds a new entry with the same Email, EsPrincipal and Indicador and the same command
        /// instance, so both copies trigger the same handler; Editable is not copied and starts as
        /// false in the clone.
        /// </summary>
        public MisDatosEmailViewModel Clone()
        {
            return new MisDatosEmailViewModel()
            {
                Email = Email,
                EsPrincipal = EsPrincipal,
                Indicador = Indicador,
                SeleccionarEmailPrincipalCommand = SeleccionarEmailPrincipalCommand
            };
        }
    }
}
