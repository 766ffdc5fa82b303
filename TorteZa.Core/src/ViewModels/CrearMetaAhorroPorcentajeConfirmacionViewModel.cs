/*
 * Shows the result of creating a percentage-of-income savings goal, switching title, description
 * and the actions on offer on InputParameter.HasError. Initialize copies HasError into a property
 * whose setter refreshes VerResumenCommand and VolverCommand. These two are enabled in opposite
 * cases, so only one is active at a time. VerResumenCommand forwards the operation id, goal and
 * Flat data to CrearMetaAhorroPorcentajeResumenViewModel, while VolverCommand, CerrarCommand and
 * the back action return to MisFinanzasViewModel with the goals tab selected.
 * DescargarAnexoCommand fetches the creation receipt for the operation id and opens it as a PDF.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas.OperacionesMetas;
using TorteZa.Core.JaltatixManagers.Meta;
using TorteZa.Core.Managers;
using TorteZa.Core.Services.AdobeAnalyticsService;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Input for the confirmation screen: the created goal, the operation identifier as text, and
    /// whether creation failed. The identifier is later parsed as a Guid to fetch the receipt.
    /// </summary>
    public class CrearMetaAhorroPorcentajeConfirmacionViewModelArgs : BaseViewModelArgs
    {
        public MetaItemViewModel Meta { get; set; }

        public string IdOperacion { get; set; }
        public bool HasError { get; set; }
    }

    public class CrearMetaAhorroPorcentajeConfirmacionViewModel : BaseWizardViewModel<CrearMetaAhorroPorcentajeConfirmacionViewModelArgs>
    {
        #region privates
        private bool hasError;
        private string titulo;
        private string descripcion;

        #endregion

        #region overrides
        public override bool OcultarToolbarInferior => true;

        public override async Task OnBackNavigation()
        {
            try
            {
                var navigationArgs = new MisFinanzasViewModelArgs
                {
                    TabMetaSeleccionado = true
                };

                await _navigationService.Navigate<MisFinanzasViewModel, MisFinanzasViewModelArgs>(navigationArgs);
            }
            catch (System.Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }
        #endregion
        public CrearMetaAhorroPorcentajeConfirmacionViewModel() : base()
        {
        }

        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                // IsBusy covers the one-second wait and is cleared in finally even when a step
                // throws.
                IsBusy = true;
                await Task.Delay(1000);

                // InputParameter is dereferenced without ?. here. A missing argument throws and
                // goes to HandleTalvotixError before any title is set.
                HasError = InputParameter.HasError;

                // Success uses the keys named after the properties, Titulo and Descripcion.
                // Failure uses TituloError and DescripcionError.
                if (!HasError)
                {
                    Titulo = GetLocalizedText(nameof(Titulo));
                    Descripcion = GetLocalizedText(nameof(Descripcion));
                }
                else
                {
                    Titulo = GetLocalizedText("TituloError");
                    Descripcion = GetLocalizedText("DescripcionError");
                }

                // Runs in both branches, so the state with status "completado" and step "10" is
                // sent whether or not HasError is true.
                RegistrarVerResumenAdobe();

            }
            catch (System.Exception ex)
            {
                await HandleTalvotixError(ex);
            }
            finally
            {
                IsBusy = false;
            }
        }

        #region Command

        public IMvxAsyncCommand VerResumenCommand
        {
            get
            {
                // Built once with ??=. Its CanExecute follows HasError, so the HasError setter
                // raises CanExecuteChanged on it.
                return _verResumenCommand ??= new MvxAsyncCommand(async () =>
                {
                    await ExecuteVerResumenCommand();

                }, () =>
                {
                    return CanExecuteVerResumenCommand();
                });
            }
        }

        private async Task ExecuteVerResumenCommand()
        {
            try
            {
                // Passes the string IdOperacion, the goal and Flat on unchanged, so the summary
                // screen works with the same operation and analytics data.
                var navigationArgs = new CrearMetaAhorroPorcentajeResumenViewModelArgs
                {
                    IdOperacion = InputParameter.IdOperacion,
                    Meta = InputParameter.Meta,
                    Flat = InputParameter.Flat
                };

                await _navigationService.Navigate<CrearMetaAhorroPorcentajeResumenViewModel, CrearMetaAhorroPorcentajeResumenViewModelArgs>(navigationArgs);
            }
            catch (System.Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }
        /// <summary>
        /// Enabled only when creation succeeded. For example, HasError false gives true here and
        /// false in CanExecuteVolverCommand.
        /// </summary>
        private bool CanExecuteVerResumenCommand()
        {
            return !HasError;
        }

        public IMvxAsyncCommand VolverCommand
        {
            get
            {
                return _volverCommand ??= new MvxAsyncCommand(async () =>
                {
                    await ExecuteVolverCommand();

                }, () =>
                {
                    return CanExecuteVolverCommand();
                });
            }
        }

        private async Task ExecuteVolverCommand()
        {
            try
            {
                var navigationArgs = new MisFinanzasViewModelArgs
                {
                    TabMetaSeleccionado = true
                };

                await _navigationService.Navigate<MisFinanzasViewModel, MisFinanzasViewModelArgs>(navigationArgs);
            }
            catch (System.Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }

        /// <summary>
        /// The mirror of CanExecuteVerResumenCommand: enabled only after a failed creation.
        /// </summary>
        private bool CanExecuteVolverCommand()
        {
            return HasError;
        }


        public IMvxAsyncCommand CerrarCommand
        {
            get
            {
                // Has no CanExecute delegate, so it stays available in both the success and the
                // error state.
                return _cerrarCommand ??= new MvxAsyncCommand(async () =>
                {
                    await ExecuteCerrarCommand();
                });
            }
        }

        private async Task ExecuteCerrarCommand()
        {
            try
            {
                var navigationArgs = new MisFinanzasViewModelArgs
                {
                    TabMetaSeleccionado = true
                };

                await _navigationService.Navigate<MisFinanzasViewModel, MisFinanzasViewModelArgs>(navigationArgs);
            }
            catch (System.Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }

        #endregion

        #region Anexo
        public IMvxAsyncCommand DescargarAnexoCommand
        {
            get
            {
                return descargarAnexoCommand ??= new MvxAsyncCommand(async () =>
                {
                    await ExecuteDescargarAnexoCommand();
                });
            }
        }

        private async Task ExecuteDescargarAnexoCommand()
        {
            try
            {
                // IsBusyDocumento is a flag separate from IsBusy, and the finally block resets it
                // after success or failure.
                IsBusyDocumento = true;

                // new Guid throws for a null or badly formatted IdOperacion. That exception, like
                // a failed service call, goes to HandleTalvotixError, and no PDF is opened.
                var resultDocumento = await Mvx.IoCProvider.Resolve<IOperativasMetasManager>().GetJustificanteCreacionMeta(new System.Guid(InputParameter.IdOperacion));

                // The file name is the document name, an underscore, today's date written as a
                // two-digit day, two-digit month and four-digit year with no separators, then
                // ".pdf". A document named X gives X_, eight digits and .pdf.
                await Mvx.IoCProvider.Resolve<IDocumentManager>().OpenPdf(resultDocumento.Justificante, resultDocumento.NombreDocumento + "_" + DateTime.Now.ToString("ddMMyyyy") + ".pdf", GetLocalizedText("Anexo"));

            }
            catch (System.Exception ex)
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
        /// The field is updated first, so the re-queried CanExecute delegates see the new value.
        /// Reading VerResumenCommand and VolverCommand here also creates them if they do not exist
        /// yet.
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
            get
            {
                return titulo;
            }
            set
            {
                SetProperty(ref titulo, value);
            }
        }

        public string Descripcion
        {
            get
            {
                return descripcion;
            }
            set
            {
                SetProperty(ref descripcion, value);
            }
        }
        #endregion

        #region Privates
        /// <summary>
        /// Command backing fields, each filled on first use by its property getter.
        /// </summary>
        private IMvxAsyncCommand _verResumenCommand;
        private IMvxAsyncCommand _volverCommand;
        private IMvxAsyncCommand _cerrarCommand;
        private IMvxAsyncCommand descargarAnexoCommand;

        #endregion
        #region adobe

        /// <summary>
        /// Returns null, so this override supplies no dictionary. The tracked state is built in
        /// RegistrarVerResumenAdobe during Initialize.
        /// </summary>
        public override Dictionary<string, string> GenerarDataLayer()
        {
            return null;
        }

        /// <summary>
        /// Records the completion state: fixed subsections ending in "10 operacion ok", the term
        /// "porcentaje ingreso", step "10", status "completado" and event 13 tagged with the
        /// transaction ID. The Flat values become null when InputParameter or Flat is null.
        /// </summary>
        private void RegistrarVerResumenAdobe()
        {
            var trackState = new DataLayerBuilder()
                .WithSubsections("mis finanzas", "mis metas", "crear meta", "10 operacion ok")
                .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
                .WithProductName(InputParameter?.Flat?.ProductName)
                .WithProcessTerm("porcentaje ingreso")
                .WithProductArea("particulares")
                .WithProductType("cuentas")
                .WithProcessStep("10")
                .WithProductCode(InputParameter?.Flat?.ProductCode)
                .WithProcessStatus("completado")
                .WithProcessType("operativa cliente")
                .WithProcessName(InputParameter?.Flat?.ProcessName)
                .WithTransactionID(InputParameter?.Flat?.TransactionId)
                .WithEvent(13, InputParameter?.Flat?.TransactionId)
                .Build();

            TrackState(trackState);
        }

        #endregion

    }
}
