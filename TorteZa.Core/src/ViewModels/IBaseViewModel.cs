/*
 * Base contract for the app's view models, extending localization with busy and loading flags,
 * toolbar, menu and unread-message state, session closing, error handling and navigation entry
 * points. The tutorial and wizard contracts build on it.
 */
using TorteZa.Core.Models;
using MvvmCross.Commands;

namespace TorteZa.Core.ViewModels
{
    public interface IBaseViewModel : IBaseLocalizationViewModel
    {
        bool ButtonEnabled { get; set; }
        string CargandoStr { get; }
        bool ExecutingAction { get; set; }
        public bool IsContratarEnabled { get; set; }
        bool IsBusy { get; set; }
        bool IsRequiredDismissMenu { get; set; }
        string NoDataStr { get; set; }
        bool OperativasVisible { get; set; }
        bool MostrarToolbarInferior { get; set; }
        bool MostrarToolbarSuperior { get; set; }
        bool MensajesSinLeer { get; set; }
        IMvxCommand ShowExceptionFromView { get; }
        IMvxCommand ShowMenuCommand { get; }
        string Title { get; set; }
        string Version { get; set; }
        bool BypassIdleTimeoutKick { get; set; }

        Task AwaitDisplayingExpiredMessage();
        /// <summary>
        /// completeLogout defaults to true, so a bare call requests the full logout.
        /// </summary>
        void CloseSesionExecute(bool completeLogout = true);
        void GoToLauncherView(string navigationInfo);
        /// <summary>
        /// Only ex is required; when omitted, the rest default to a generic operation name, an
        /// empty description, number -1, a fixed forms URL and no back navigation.
        /// </summary>
        Task HandleTalvotixError(Exception ex, bool navigateBack = false, string nombreOperacion = "Client Operation", string descripcion = "", int numero = -1, string url = "https://www.bank.example/forms/informacion");
        void InitLauncherView(string deepLinkingModel);
        void Navigate(string Title, TipoAccion type, string targetUrl, string claveTexto, bool isPdfBuzon = false);
        Task OnBackNavigation();
        void RequestNavigatetoAccesoClientes();
        void RequestNavigateToAyuda();
        /// <summary>
        /// Like CloseSesionExecute, this defaults completeLogout to true.
        /// </summary>
        void RequestNavigateToHomePublica(bool completeLogout = true);
        void RequestNavigateToOficinas();
    }
}
