/*
 * Displays one received notification's date, time and message, read once from the navigation
 * argument during initialization, and closes the page on back. The system back path and
 * VolverCommand end in the same close call.
 */
using MvvmCross.Commands;
using System;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels.Buzon.NotificacionesRecibidas
{
    public class BuzonNotificacionesRecibidasDetalleViewModel : BaseViewModel<BuzonNotificacionesRecibidasDetalleViewModelArgs>
    {
        #region Constructor

        public BuzonNotificacionesRecibidasDetalleViewModel()
        {

        }

        /// <summary>
        /// IsBusy stays true while the fields are filled and is reset in finally even on failure;
        /// exceptions go to the shared error handler instead of escaping.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;

                Title = GetLocalizedText("Title");

                // Empty string when no date is available; otherwise two-digit day,
                // culture-dependent abbreviated month name and four-digit year.
                Fecha = InputParameter?.NotificacionSeleccionada?.Fecha != null ?
                    InputParameter?.NotificacionSeleccionada?.Fecha.ToString("dd MMM yyyy") : string.Empty;

                // A null or empty time becomes an empty string, and the message below follows the
                // same rule.
                Hora = !string.IsNullOrEmpty(InputParameter?.NotificacionSeleccionada.Hora) ? 
                    InputParameter?.NotificacionSeleccionada.Hora : string.Empty;

                Mensaje = !string.IsNullOrEmpty(InputParameter?.NotificacionSeleccionada.Mensaje) ?
                   InputParameter?.NotificacionSeleccionada.Mensaje : string.Empty;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
            finally 
            { 
                IsBusy = false; 
            }
        }

        #endregion

        #region Propiedades

        private string _fecha;
        public string Fecha
        {
            get => _fecha;
            set => SetProperty(ref _fecha, value);
        }

        private string _hora;
        public string Hora
        {
            get => _hora;
            set => SetProperty(ref _hora, value);
        }

        private string _mensaje;
        public string Mensaje
        {
            get => _mensaje;
            set => SetProperty(ref _mensaje, value);
        }

        #endregion

        #region Commands
        /// <summary>
        /// Routes system back navigation through VolverCommand so both exits share its close and
        /// error handling.
        /// </summary>
        public async override Task OnBackNavigation()
        {
            await VolverCommand.ExecuteAsync();
        }

        private IMvxAsyncCommand _volverCommand;
        /// <summary>
        /// Built once on first access and cached, so every caller shares one instance; its
        /// can-execute check always returns true.
        /// </summary>
        public IMvxAsyncCommand VolverCommand => _volverCommand ??
            (_volverCommand = new MvxAsyncCommand(async () => { await ExecuteVolverCommand(); }, () => CanExecuteVolverCommand()));

        private async Task ExecuteVolverCommand()
        {
            try
            {
                await _navigationService.Close(this);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }

        private bool CanExecuteVolverCommand()
        {
            return true;
        }
        #endregion
    }
}
