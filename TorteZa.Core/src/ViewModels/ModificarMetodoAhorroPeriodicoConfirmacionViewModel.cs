/*
 * Shows the result of the ModificarMetodoAhorroPeriodico flow. Initialize copies HasError from the
 * arguments, and its setter refreshes two commands so that only VerResumenCommand is enabled on
 * success and only VolverCommand on error. On success, an analytics state is also sent through
 * TrackState. VerResumenCommand forwards the received arguments to
 * ModificarMetodoAhorroPeriodicoResumenViewModel, while Volver, Cerrar and back navigation return
 * to MisFinanzasViewModel with TabMetaSeleccionado set. DescargarAnexoCommand fetches the
 * justificante for IdOperacion and opens it as a PDF whose name includes the date. Failures go to
 * HandleTalvotixError.
 */
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using System;
using System.Threading.Tasks;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas.OperacionesMetas;
using TorteZa.Core.JaltatixManagers.Meta;
using TorteZa.Core.Managers;
using System.Collections.Generic;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// VerResumenCommand forwards Meta, IdOperacion, MetodoAhorroId and TransferenciaMetaModificada
    /// unchanged, and DescargarAnexoCommand parses IdOperacion as a Guid.
    /// </summary>
    public class ModificarMetodoAhorroPeriodicoConfirmacionViewModelArgs : BaseViewModelArgs
    {
        public MetaItemViewModel Meta { get; set; }
        public string IdOperacion { get; set; }
        public bool HasError { get; set; }
        public Guid MetodoAhorroId { get; set; }
        public TransferenciaPeriodica TransferenciaMetaModificada { get; set; }
    }


    public class ModificarMetodoAhorroPeriodicoConfirmacionViewModel : BaseWizardViewModel<ModificarMetodoAhorroPeriodicoConfirmacionViewModelArgs>
    {
        #region Propiedades

        private IMvxAsyncCommand _verResumenCommand;
        private IMvxAsyncCommand _volverCommand;
        private IMvxAsyncCommand _cerrarCommand;

        #region PDF

        private IMvxAsyncCommand descargarAnexoCommand;

        #endregion

        bool hasError;
        string titulo;
        string descripcion;

        public override bool OcultarToolbarInferior => true;

        #endregion

        #region Metodos

        #region Navigation
        /// <summary>
        /// Back navigation goes to the same destination as Volver and Cerrar but does not check
        /// CanExecuteVolverCommand, so it also works after a success.
        /// </summary>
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
                await HandleTalvotixError(ex, false);
            }
        }
        #endregion

        public ModificarMetodoAhorroPeriodicoConfirmacionViewModel()
        {
        }

        /// <summary>
        /// There is no fixed delay here. The analytics state is sent before the success texts are
        /// set, and only when HasError is false.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;

                // Assigning HasError also refreshes the availability of VerResumenCommand and
                // VolverCommand.
                HasError = InputParameter.HasError;

                if (!HasError)
                {
                    ConfirmacionModificarMetodoAhorroMetaAdobe();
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
        #endregion

        #region Comandos

        public IMvxAsyncCommand VerResumenCommand => _verResumenCommand ?? (_verResumenCommand = new MvxAsyncCommand(ExecuteVerResumenCommand, CanExecuteVerResumenCommand, false));
        private async Task ExecuteVerResumenCommand()
        {
            try
            {
                ModificarMetodoAhorroPeriodicoResumenViewModelArgs args = new ModificarMetodoAhorroPeriodicoResumenViewModelArgs()
                {
                    Meta = InputParameter.Meta,
                    MetodoAhorroId = InputParameter.MetodoAhorroId,
                    IdOperacion = InputParameter.IdOperacion,
                    TransferenciaMetaModificada = InputParameter.TransferenciaMetaModificada,
                    Flat = InputParameter?.Flat
                };

                await _navigationService.Navigate<ModificarMetodoAhorroPeriodicoResumenViewModel, ModificarMetodoAhorroPeriodicoResumenViewModelArgs>(args);

            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }
        /// <summary>
        /// VerResumen and Volver are mutually exclusive: HasError false enables only VerResumen,
        /// and true enables only Volver. With concurrent executions disabled, each is also
        /// unavailable while it runs.
        /// </summary>
        private bool CanExecuteVerResumenCommand()
        {
            return HasError == false;
        }


        public IMvxAsyncCommand VolverCommand => _volverCommand ?? (_volverCommand = new MvxAsyncCommand(ExecuteVolverCommand, CanExecuteVolverCommand, false));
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
                await HandleTalvotixError(ex, false);
            }
        }
        private bool CanExecuteVolverCommand()
        {
            return HasError;
        }

        /// <summary>
        /// With no predicate, Cerrar is available in both outcomes.
        /// </summary>
        public IMvxAsyncCommand CerrarCommand => _cerrarCommand ?? (_cerrarCommand = new MvxAsyncCommand(ExecuteCerrarCommand, null, false));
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
                await HandleTalvotixError(ex, false);
            }
        }



        public IMvxAsyncCommand DescargarAnexoCommand => descargarAnexoCommand ?? (descargarAnexoCommand = new MvxAsyncCommand(ExecuteDescargarAnexoCommand));
        private async Task ExecuteDescargarAnexoCommand()
        {
            try
            {
                IsBusyDocumento = true;
                IOperativasMetasManager _operativasMetasManager = Mvx.IoCProvider.Resolve<IOperativasMetasManager>();
                // IdOperacion must parse as a Guid. A null or malformed value throws in the Guid
                // constructor, the catch reports it, and the finally resets IsBusyDocumento.
                GetJustificanteModificarTransferenciasAsociadasResponse response = await _operativasMetasManager.GetJustificanteModificarTransferenciasAsociadas(new Guid(InputParameter.IdOperacion));

                IDocumentManager _documentManager = Mvx.IoCProvider.Resolve<IDocumentManager>();
                // The name is built the same way as the other receipts: NombreDocumento, an
                // underscore, the local date as eight digits (ddMMyyyy), then .pdf.
                await _documentManager.OpenPdf(response.Justificante, response.NombreDocumento + "_" + DateTime.Now.ToString("ddMMyyyy") + ".pdf", GetLocalizedText("Anexo"));

            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
            finally
            {
                IsBusyDocumento = false;
            }
        }
        #endregion


        #region Propiedades

        /// <summary>
        /// The setter raises CanExecuteChanged on both dependent commands after every assignment,
        /// even when the value is unchanged. The first assignment also creates those commands
        /// through their lazy getters.
        /// </summary>
        public bool HasError
        {
            get => hasError;
            set
            {
                SetProperty(ref hasError, value);
                VerResumenCommand.RaiseCanExecuteChanged();
                VolverCommand.RaiseCanExecuteChanged();
            }
        }

        public string Titulo
        {
            get => titulo;
            set { SetProperty(ref titulo, value); }
        }

        public string Descripcion
        {
            get => descripcion;
            set { SetProperty(ref descripcion, value); }
        }

        #endregion

        #region Charts

        public override Dictionary<string, string> GenerarDataLayer()
        {
            // No data layer is returned from here. The tracking for this screen is sent by
            // ConfirmacionModificarMetodoAhorroMetaAdobe instead.
            return null;
        }

        private void ConfirmacionModificarMetodoAhorroMetaAdobe()
        {
            // The builder gets fixed subsections, process step 3 and status completado, plus
            // product and transaction values from InputParameter.Flat. The null-conditional reads
            // pass null to the builder when Flat is missing instead of throwing.
            var dl = new Services.AdobeAnalyticsService.DataLayerBuilder()
                .WithSubsections("mis finanzas", "mis metas", "modificar meta", "modificar metodo ahorro", "3 operacion ok", "")
                .WithProductName(InputParameter?.Flat?.ProductName)
                .WithProductType("cuentas")
                .WithProductCode(InputParameter?.Flat?.ProductCode)
                .WithTransactionID(InputParameter?.Flat?.TransactionId)
                .WithProcessStep("3")
                .WithProcessType("operativa cliente")
                .WithProcessName("modificar meta")
                .WithProcessStatus("completado")
                .WithProcessTerm(InputParameter?.Flat?.ProcessTerm)
                .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
                .WithEvent(13, InputParameter?.Flat?.TransactionId)
                .Build();
            TrackState(dl);
        }
        #endregion

    }
}
