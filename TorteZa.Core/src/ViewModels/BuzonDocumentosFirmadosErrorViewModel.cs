/*
 * Shows the error screen that the signed-document detail opens when a download returns no
 * document. Initialize sets the title and records an analytics state built from the descriptive
 * name and the Flat in its arguments. Both the accept action and back navigation run
 * AceptarCommand, which asks the navigation service to return to the root view without animation.
 * Errors in either flow are passed to HandleTalvotixError.
 */
using TorteZa.Core.Presenters;
using TorteZa.Core.Services.AdobeAnalyticsService;
using MvvmCross.Commands;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    public class BuzonDocumentosFirmadosErrorViewModelArgs : BaseViewModelArgs
    {
        /// <summary>
        /// Filled by the detail screen with its Nombre; here it is used only in the analytics
        /// subsection text.
        /// </summary>
        public string NombreDescriptivo { get; set; }
    }
    public class BuzonDocumentosFirmadosErrorViewModel : BaseWizardViewModel<BuzonDocumentosFirmadosErrorViewModelArgs>
    {
        #region Constructor
        public BuzonDocumentosFirmadosErrorViewModel() : base()
        {
        }

        #endregion Constructor

        #region Public Methods
        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;

                Title = GetLocalizedText(nameof(Title));

                RegistrarDocumentosFirmadosErrorDescargaAdobe();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, true);
            }
            finally
            {
                IsBusy = false;
            }
        }

        #endregion Public Methods
        /// <summary>
        /// Back navigation is routed through AceptarCommand so that both exits end at the root view
        /// rather than at the detail screen.
        /// </summary>
        public override Task OnBackNavigation()
        {
            return AceptarCommand.ExecuteAsync();
        }
        #region AceptarCommand
        MvxAsyncCommand _aceptarCommand;

        public IMvxAsyncCommand AceptarCommand
        {
            get
            {
                return _aceptarCommand ??
                    (_aceptarCommand = new MvxAsyncCommand(async () => await ExecuteAceptarCommand(), () => CanExecuteAceptarCommand(), false));
            }
        }
        private async Task ExecuteAceptarCommand()
        {
            try
            {
                // The presentation hint with animated set to false tells the presenter to go back
                // to the root view without a transition.
                await _navigationService.ChangePresentation(
                    new RootViewPresentationHint(animated: false)
                );
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        /// <summary>
        /// Always returns true, so the accept action is never disabled.
        /// </summary>
        private bool CanExecuteAceptarCommand() { return true; }

        #endregion AceptarCommand

        /// <summary>
        /// Provides no data-layer dictionary; this screen's analytics are sent by the TrackState
        /// call below.
        /// </summary>
        public override Dictionary<string, string> GenerarDataLayer()
        {
            return null;
        }

        #region AdobeAnalytics

        private void RegistrarDocumentosFirmadosErrorDescargaAdobe()
        {
            // There is no space between "detalle documento" and the name. Flat is read with '?.',
            // so a null Flat passes null values to the builder.
            TrackState(new DataLayerBuilder()
                .WithSubsections(sub1: "buzon",
                                   sub2: "asuntos pendientes firma",
                                   sub3: "detalle documento" + InputParameter?.NombreDescriptivo,
                                   sub4: "error descarga",
                                   sub5: "",
                                   sub6: "")
                .WithProductCode(InputParameter?.Flat?.ProductCode)
                .WithProductName("buzon")
                .WithProductArea("particulares")
                .WithProcessStatus("logado")
                .WithTransactionID(InputParameter?.Flat?.TransactionId)
                .Build());
        }

        #endregion AdobeAnalytics
    }
}
