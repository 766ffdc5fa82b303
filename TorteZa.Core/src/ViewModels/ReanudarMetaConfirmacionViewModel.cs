/*
 * Shows the outcome of resuming a savings goal. Initialize reads HasError from its arguments,
 * picks the success or error title and description, and tracks analytics only on success. HasError
 * also decides which of two commands is enabled: VerResumenCommand opens the resume summary when
 * there is no error, and VolverCommand returns to the goals list when there is one. CerrarCommand
 * and back navigation always return to MisFinanzasViewModel with the goals tab selected.
 * DescargarAnexoCommand fetches the receipt for IdOperacion and opens it as a PDF.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas.OperacionesMetas;
using TorteZa.Core.JaltatixManagers.Meta;
using TorteZa.Core.Managers;
using TorteZa.Core.Services;
using MvvmCross;
using MvvmCross.Commands;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// IdOperacion must be a GUID string for the receipt download to succeed, and HasError selects
    /// the error layout.
    /// </summary>
    public class ReanudarMetaConfirmacionViewModelArgs : BaseViewModelArgs
    {
        public MetaItemViewModel Meta { get; set; }

        /// <summary>
        /// Forwarded to the resume summary and parsed as a Guid when the receipt is requested.
        /// </summary>
        public string IdOperacion { get; set; }

        public bool HasError { get; set; }
    }

    public class ReanudarMetaConfirmacionViewModel : BaseWizardViewModel<ReanudarMetaConfirmacionViewModelArgs>
    {
        /// <summary>
        /// Each command field is created on the first read of its property and reused afterwards.
        /// </summary>
        private IMvxAsyncCommand _verResumenCommand;
        private IMvxAsyncCommand _volverCommand;
        private IMvxAsyncCommand _cerrarCommand;
        private IMvxAsyncCommand descargarAnexoCommand;

        #region Propertys
        private bool hasError;
        private string titulo;
        private string descripcion;

        /// <summary>
        /// True hides the lower toolbar on this confirmation screen.
        /// </summary>
        public override bool OcultarToolbarInferior => true;
        #endregion

        public override async Task OnBackNavigation()
        {
            try
            {
                MisFinanzasViewModelArgs args = new MisFinanzasViewModelArgs()
                {
                    TabMetaSeleccionado = true
                };

                await _navigationService.Navigate<MisFinanzasViewModel, MisFinanzasViewModelArgs>(args);

            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        public ReanudarMetaConfirmacionViewModel() 
        {
        }

        /// <summary>
        /// base.Initialize runs outside the try, so its exceptions propagate to the caller, while
        /// failures in the rest of the method go to HandleTalvotixError.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");

                // Assigning through the property also refreshes both commands' CanExecute, so the
                // enabled buttons match the outcome as soon as it is known.
                HasError = InputParameter.HasError;

                if (HasError == false)
                {
                    // Analytics for the completed operation are recorded only on success; the
                    // error path tracks nothing.
                    ConfirmacionReanudarMetaAdobe();
                    Titulo = GetLocalizedText("Titulo");
                    Descripcion = GetLocalizedText("Descripcion");
                }
                else
                {
                    Titulo = GetLocalizedText("TituloError");
                    Descripcion = GetLocalizedText("DescripcionError");
                }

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

        #region Commands
        public IMvxAsyncCommand VerResumenCommand => _verResumenCommand
            ?? (_verResumenCommand = new MvxAsyncCommand(async () =>
            {
                await ExecuteVerResumenCommand();
            }, () =>
            {
                return CanExecuteVerResumenCommand();
            }));

        /// <summary>
        /// Passes the goal, the operation id and the Flat analytics data on to
        /// ReanudarMetaResumenViewModel.
        /// </summary>
        private async Task ExecuteVerResumenCommand()
        {
            try
            {
                ReanudarMetaResumenViewModelArgs args = new ReanudarMetaResumenViewModelArgs()
                {
                    Meta = InputParameter.Meta,
                    IdOperacion = InputParameter.IdOperacion,
                    Flat = InputParameter?.Flat
                };

                await _navigationService.Navigate<ReanudarMetaResumenViewModel, ReanudarMetaResumenViewModelArgs>(args);

            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        /// <summary>
        /// Enabled only on success. CanExecuteVolverCommand has the opposite condition, so exactly
        /// one of the two commands is available at a time.
        /// </summary>
        private bool CanExecuteVerResumenCommand()
        {
            return HasError == false;
        }

        public IMvxAsyncCommand VolverCommand => _volverCommand
            ?? (_volverCommand = new MvxAsyncCommand(async () =>
            {
                await ExecuteVolverCommand();
            }, () =>
            {
                return CanExecuteVolverCommand();
            }));

        private async Task ExecuteVolverCommand()
        {
            try
            {
                MisFinanzasViewModelArgs args = new MisFinanzasViewModelArgs()
                {
                    TabMetaSeleccionado = true
                };

                await _navigationService.Navigate<MisFinanzasViewModel, MisFinanzasViewModelArgs>(args);

            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        private bool CanExecuteVolverCommand()
        {
            return HasError == true;
        }

        /// <summary>
        /// No CanExecute is given, so closing is available whether or not there was an error.
        /// </summary>
        public IMvxAsyncCommand CerrarCommand => _cerrarCommand
            ?? (_cerrarCommand = new MvxAsyncCommand(async () =>
            {
                await ExecuteCerrarCommand();
            }));

        private async Task ExecuteCerrarCommand()
        {
            try
            {
                MisFinanzasViewModelArgs args = new MisFinanzasViewModelArgs()
                {
                    TabMetaSeleccionado = true
                };

                await _navigationService.Navigate<MisFinanzasViewModel, MisFinanzasViewModelArgs>(args);

            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        #region DescargarAnexoCommand
        public IMvxAsyncCommand DescargarAnexoCommand => descargarAnexoCommand
            ?? (descargarAnexoCommand = new MvxAsyncCommand(async () =>
            {
                await ExecuteDescargarAnexoCommand();
            }));

        private async Task ExecuteDescargarAnexoCommand()
        {
            try
            {
                // IsBusyDocumento covers only the download and is reset in finally, even if
                // fetching or opening the document fails.
                IsBusyDocumento = true;

                var operacionesMetasManager = Mvx.IoCProvider.Resolve<IOperativasMetasManager>();
                // new Guid throws for a null or non-GUID IdOperacion, and the catch hands that to
                // HandleTalvotixError like any service failure.
                var respuestaJustificanteResponse = await operacionesMetasManager.GetJustificanteReanudarMeta(new Guid(InputParameter.IdOperacion));

                var documentManager = Mvx.IoCProvider.Resolve<IDocumentManager>();
                // The file name is NombreDocumento, an underscore, today's local date as ddMMyyyy,
                // then .pdf. The localized Anexo text is passed as the third argument.
                await documentManager.OpenPdf(respuestaJustificanteResponse.Justificante, $"{respuestaJustificanteResponse.NombreDocumento}_{DateTime.Now.ToString("ddMMyyyy")}.pdf", GetLocalizedText("Anexo"));

            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
            finally
            {
                IsBusyDocumento = false;
            }
        }
        #endregion
        #endregion

        #region Propertys Set Get
        /// <summary>
        /// The setter stores the value before raising CanExecuteChanged, so both commands
        /// re-evaluate against the new value. Reading the command properties here also creates the
        /// commands if they do not exist yet.
        /// </summary>
        public bool HasError
        {
            get { return hasError; }
            set 
            {
                SetProperty(ref hasError, value);
                VerResumenCommand.RaiseCanExecuteChanged();
                VolverCommand.RaiseCanExecuteChanged();
            }
        }

        public string Titulo
        {
            get { return titulo; }
            set { SetProperty(ref titulo, value); }
        }

        public string Descripcion
        {
            get { return descripcion; }
            set { SetProperty(ref descripcion, value); }
        }


        #endregion

        /// <summary>
        /// Returns null; this screen's analytics are sent by ConfirmacionReanudarMetaAdobe instead.
        /// </summary>
        public override Dictionary<string, string> GenerarDataLayer()
        {
            return null;
        }

        /// <summary>
        /// Records step 4 of the resume process with status completado, plus event 13 carrying the
        /// transaction ID. The product and process fields come from InputParameter.Flat.
        /// </summary>
        private void ConfirmacionReanudarMetaAdobe()
        {
            TrackState(new AdobeAnalyticsService.DataLayerBuilder()
                .WithSubsections(
                    "mis finanzas",
                    "mis metas",
                    "reanudar meta",
                    "4 operacion ok",
                    "",
                    "")
                .WithProductName(InputParameter?.Flat?.ProductName)
                .WithProductType("cuentas")
                .WithProductCode(InputParameter?.Flat?.ProductCode)
                .WithTransactionID(InputParameter?.Flat?.TransactionId)
                .WithProcessStep("4")
                .WithProcessType("operativa cliente")
                .WithProcessName("reanudar meta")
                .WithProcessStatus("completado")
                .WithProcessTerm(InputParameter?.Flat?.ProcessTerm)
                .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
                .WithEvent(13, InputParameter?.Flat?.TransactionId)
                .Build());
        }
    }
}
