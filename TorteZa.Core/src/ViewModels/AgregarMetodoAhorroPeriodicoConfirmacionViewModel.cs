/*
 * Builds the final screen of the "add a periodic savings transfer" wizard, showing either a
 * success or an error title and description depending on the incoming arguments. Initialize copies
 * HasError from the arguments, and the HasError setter re-evaluates both navigation commands so
 * that only one is enabled at a time. On success the user can open a summary of the new transfer
 * or download a PDF receipt fetched by the operation id. The back action, Volver and Cerrar all
 * return to MisFinanzasViewModel with the goals tab selected.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas.OperacionesMetas;
using TorteZa.Core.JaltatixManagers.Meta;
using TorteZa.Core.Managers;
using MvvmCross.Commands;
using MvvmCross;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Arguments handed in by the previous wizard step; IdOperacion must parse as a Guid for the
    /// receipt download to work.
    /// </summary>
    public class AgregarMetodoAhorroPeriodicoConfirmacionViewModelArgs : BaseViewModelArgs
    {
        public MetaItemViewModel Meta { get; set; }
        public string IdOperacion { get; set; }
        public bool HasError { get; set; }

        /// <summary>
        /// Not read on this screen; it is only forwarded to the summary screen by
        /// VerResumenCommand.
        /// </summary>
        public List<TransferenciaPeriodica> NuevaTransferenciaPeriodica { get; set; }
    }
    public class AgregarMetodoAhorroPeriodicoConfirmacionViewModel : BaseWizardViewModel<AgregarMetodoAhorroPeriodicoConfirmacionViewModelArgs>
    {
        IMvxAsyncCommand _verResumenCommand;
        IMvxAsyncCommand _volverCommand;
        IMvxAsyncCommand _cerrarCommand;
        IMvxAsyncCommand descargarAnexoCommand;

        /// <summary>
        /// Created on first access and then reused, so the view always binds to the same command
        /// instance.
        /// </summary>
        public IMvxAsyncCommand DescargarAnexoCommand => descargarAnexoCommand ?? (descargarAnexoCommand = new MvxAsyncCommand(
    async () => await ExecuteDescargarAnexoCommand()));

        /// <summary>
        /// Fetches the receipt for this operation and opens it as a PDF through IDocumentManager,
        /// while IsBusyDocumento drives a loading indicator.
        /// </summary>
        private async Task ExecuteDescargarAnexoCommand()
        {
            try
            {
                this.IsBusyDocumento = true;

                var operativaMetaService = Mvx.IoCProvider.Resolve<IOperativasMetasManager>();
                // new Guid throws if IdOperacion is null or badly formatted; the catch below
                // reports that like any service failure.
                var response = await operativaMetaService.GetJustificanteCreacionTransferenciaPeriodica(new Guid(this.InputParameter.IdOperacion));

                // The file name is the returned document name, an underscore, the current date as
                // eight digits (day, month, year), and ".pdf".
                await Mvx.IoCProvider.Resolve<IDocumentManager>().OpenPdf(response.Justificante, response.NombreDocumento + "_" + DateTime.Now.ToString("ddMMyyyy") + ".pdf", GetLocalizedText("Anexo"));
            }
            catch (Exception ex)
            {
                // The false argument is passed on to the shared handler for every failure in this
                // class except Initialize, which uses the handler's default.
                await HandleTalvotixError(ex, false);
            }
            finally
            {
                // Runs in finally so the indicator is cleared even when the fetch or the opening
                // fails.
                this.IsBusyDocumento = false;
            }
        }

        bool hasError;

        string titulo;
        string descripcion;

        public override bool OcultarToolbarInferior => true;
        /// <summary>
        /// Going back does not return to earlier wizard steps; it lands on the goals tab of
        /// MisFinanzasViewModel.
        /// </summary>
        public override async Task OnBackNavigation()
        {
            try
            {
                var args = new MisFinanzasViewModelArgs()
                {
                    TabMetaSeleccionado = true
                };
                await _navigationService.Navigate<MisFinanzasViewModel, MisFinanzasViewModelArgs>(args, null, default);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }

        public AgregarMetodoAhorroPeriodicoConfirmacionViewModel()
        {
        }

        /// <summary>
        /// Chooses the text resources by outcome: "Titulo"/"Descripcion" on success,
        /// "TituloError"/"DescripcionError" on failure.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;
                // Keeps the busy state visible for one second before the result text is shown.
                await Task.Delay(1000);

                // Setting HasError here also creates VerResumenCommand and VolverCommand through
                // their getters and raises CanExecuteChanged on both.
                HasError = InputParameter.HasError;
                if (!HasError)
                {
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
                await HandleTalvotixError(ex);
            }
            finally
            {
                IsBusy = false;
            }
        }

        #region comandos

        public IMvxAsyncCommand VerResumenCommand
        {
            get
            {
                return _verResumenCommand ?? (_verResumenCommand = new MvxAsyncCommand(
                    async () =>
                    {
                        await ExecuteVerResumenCommand();
                    },
                    () =>
                    {
                        return CanExecuteVerResumenCommand();
                    }));
            }
        }

        private async Task ExecuteVerResumenCommand()
        {
            try
            {
                // Passes the operation id, goal, new transfer list and Flat unchanged to the
                // summary screen.
                var args = new AgregarMetodoAhorroPeriodicoResumenViewModelArgs()
                {
                    IdOperacion = InputParameter.IdOperacion,
                    Meta = InputParameter.Meta,
                    NuevaTransferenciaPeriodica = InputParameter?.NuevaTransferenciaPeriodica,
                    Flat = InputParameter.Flat
                };
                await _navigationService.Navigate<AgregarMetodoAhorroPeriodicoResumenViewModel, AgregarMetodoAhorroPeriodicoResumenViewModelArgs>(args, null, default);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }

        /// <summary>
        /// Enabled only on success, the opposite of CanExecuteVolverCommand.
        /// </summary>
        private bool CanExecuteVerResumenCommand()
        {
            return !HasError;
        }

        public IMvxAsyncCommand VolverCommand
        {
            get
            {
                return _volverCommand ?? (_volverCommand = new MvxAsyncCommand(
                    async () =>
                    {
                        await ExecuteVolverCommand();
                    },
                    () =>
                    {
                        return CanExecuteVolverCommand();
                    }));
            }
        }

        private async Task ExecuteVolverCommand()
        {
            try
            {
                var args = new MisFinanzasViewModelArgs()
                {
                    TabMetaSeleccionado = true
                };
                await _navigationService.Navigate<MisFinanzasViewModel, MisFinanzasViewModelArgs>(args, null, default);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }

        /// <summary>
        /// Enabled only on error, so on success the view offers VerResumenCommand instead.
        /// </summary>
        private bool CanExecuteVolverCommand()
        {
            return HasError;
        }

        /// <summary>
        /// Has no CanExecute predicate, so it stays enabled whatever the outcome.
        /// </summary>
        public IMvxAsyncCommand CerrarCommand
        {
            get
            {
                return _cerrarCommand ?? (_cerrarCommand = new MvxAsyncCommand(
                    async () =>
                    {
                        await ExecuteCerrarCommand();
                    }));
            }
        }

        private async Task ExecuteCerrarCommand()
        {
            try
            {
                var args = new MisFinanzasViewModelArgs()
                {
                    TabMetaSeleccionado = true
                };
                await _navigationService.Navigate<MisFinanzasViewModel, MisFinanzasViewModelArgs>(args, null, default);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }
        #endregion

        #region propiedades

        /// <summary>
        /// After storing the value, both commands re-query CanExecute so the bound buttons follow
        /// the new state.
        /// </summary>
        public bool HasError { get => hasError; set { SetProperty(ref hasError, value); VerResumenCommand.RaiseCanExecuteChanged(); VolverCommand.RaiseCanExecuteChanged(); } }
        public string Titulo { get => titulo; set => SetProperty(ref titulo, value); }
        public string Descripcion { get => descripcion; set => SetProperty(ref descripcion, value); }

        #endregion


    }
}
