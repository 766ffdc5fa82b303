
/*
 * Partial view model that exposes one bindable async command for postponing a transfer; the
 * command is assigned from outside and the class runs no logic of its own.
 */
using MvvmCross.Commands;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// ViewModel para la tarjeta de aplazamiento para transferencia
    /// </summary>
    public class TarjetaAplazamientoTransferenciaViewModel : ParcialBaseViewModel
    {
        #region AplazarTransferenciaCommand
        private IMvxAsyncCommand _aplazarTransferenciaCommand;
        public IMvxAsyncCommand AplazarTransferenciaCommand
        {
            get => _aplazarTransferenciaCommand;

            set
            {
                // SetProperty raises change notification, so a view bound earlier picks up a
                // command assigned later.
                SetProperty(ref _aplazarTransferenciaCommand, value);
            }
        }
        #endregion
    }
}
