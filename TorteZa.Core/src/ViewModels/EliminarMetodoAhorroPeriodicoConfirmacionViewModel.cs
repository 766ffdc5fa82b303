/*
 * Shows the result screen after a periodic saving method is removed from a goal, choosing the
 * success or error title and description from the HasError flag passed in. Back navigation, Volver
 * and Cerrar all return to MisFinanzas with the goals tab selected. DescargarAnexoCommand fetches
 * the receipt for the operation id and opens it as a PDF.
 */
using TorteZa.Core.JaltatixManagers.Meta;
using TorteZa.Core.Models;
using TorteZa.Core.Managers;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas.OperacionesMetas;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using System;
using System.Threading.Tasks;
using TorteZa.Core.Presenters;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// IdOperacion is a string here and is parsed as a Guid only when the receipt is requested.
    /// </summary>
    public class EliminarMetodoAhorroPeriodicoConfirmacionViewModelArgs : BaseViewModelArgs
    {
        public MetaItemViewModel Meta { get; set; }
        public string IdOperacion { get; set; }
        public bool HasError { get; set; }
    }
    public class EliminarMetodoAhorroPeriodicoConfirmacionViewModel : BaseWizardViewModel<EliminarMetodoAhorroPeriodicoConfirmacionViewModelArgs>
    {
        #region Constructors
        private IMvxAsyncCommand _volverCommand;
        private IMvxAsyncCommand _cerrarCommand;
        private IMvxAsyncCommand descargarAnexoCommand;
        public override bool OcultarToolbarInferior => true;

        /// <summary>
        /// Replaces the default back behaviour with navigation to MisFinanzas on its goals tab, the
        /// same target as Volver and Cerrar.
        /// </summary>
        public override async Task OnBackNavigation()
        {
            try
            {
                MisFinanzasViewModelArgs misFinanzasArgs = new MisFinanzasViewModelArgs { TabMetaSeleccionado = true };
                await _navigationService.Navigate<MisFinanzasViewModel, MisFinanzasViewModelArgs>(misFinanzasArgs);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }
        #endregion
        #region Methods

        public EliminarMetodoAhorroPeriodicoConfirmacionViewModel()
        {
        }

        /// <summary>
        /// Waits one second under IsBusy, copies HasError from the input and picks the matching
        /// localized title and description keys. The finally clears IsBusy whether this succeeds or
        /// fails.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;
                await Task.Delay(1000);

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
                await HandleTalvotixError(ex, true);
            }
            finally
            {
                IsBusy = false;
            }
        }

        public IMvxAsyncCommand VolverCommand => _volverCommand ?? (_volverCommand = new MvxAsyncCommand(async () => await ExecuteVolverCommand(), () => CanExecuteVolverCommand()));
        private async Task ExecuteVolverCommand()
        {
            try
            {
                MisFinanzasViewModelArgs misFinanzasArgs = new MisFinanzasViewModelArgs { TabMetaSeleccionado = true };
                await _navigationService.Navigate<MisFinanzasViewModel, MisFinanzasViewModelArgs>(misFinanzasArgs);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        private bool CanExecuteVolverCommand()
        {
            return true;
        }

        /// <summary>
        /// Built without a can-execute delegate, so the command is always enabled.
        /// </summary>
        public IMvxAsyncCommand CerrarCommand => _cerrarCommand ?? (_cerrarCommand = new MvxAsyncCommand(async () => await ExecuteCerrarCommand()));
        private async Task ExecuteCerrarCommand()
        {
            try
            {
                MisFinanzasViewModelArgs misFinanzasArgs = new MisFinanzasViewModelArgs { TabMetaSeleccionado = true };
                await _navigationService.Navigate<MisFinanzasViewModel, MisFinanzasViewModelArgs>(misFinanzasArgs);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }
        public IMvxAsyncCommand DescargarAnexoCommand => descargarAnexoCommand ?? (descargarAnexoCommand = new MvxAsyncCommand(this.ExecuteDescargarAnexoCommand));

        /// <summary>
        /// new Guid throws a FormatException for an IdOperacion that is not in GUID format, and the
        /// catch handles that like any service error. The file name joins the returned document
        /// name, an underscore, the current date as ddMMyyyy and .pdf. IsBusyDocumento is kept
        /// separate from IsBusy and is cleared in the finally on every path.
        /// </summary>
        private async Task ExecuteDescargarAnexoCommand()
        {
            try
            {
                IsBusyDocumento = true;
                var criteria = await Mvx.IoCProvider.Resolve<IOperativasMetasManager>().GetJustificanteEliminarTransferenciaPeriodica(new Guid(InputParameter.IdOperacion));

                var documentmanager = Mvx.IoCProvider.Resolve<IDocumentManager>();

                await documentmanager.OpenPdf(criteria.Justificante, $"{criteria.NombreDocumento}_{DateTime.Now.ToString("ddMMyyyy")}.pdf", GetLocalizedText("Anexo"));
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

        #region Observables

        /// <summary>
        /// Copied from the input in Initialize; when true, the error texts are shown.
        /// </summary>
        private bool hasError;
        public bool HasError
        {
            get => hasError;
            set => SetProperty(ref hasError, value);
        }
        private string titulo;
        public string Titulo
        {
            get => titulo;
            set => SetProperty(ref titulo, value);
        }

        private string descripcion;
        public string Descripcion
        {
            get => descripcion;
            set => SetProperty(ref descripcion, value);
        }
        #endregion
    }

    /// <summary>
    /// Arguments carrying a goal together with a periodic percentage transfer item.
    /// </summary>
    public class EliminarMetodoAhorroPeriodicoFirmaViewModelArgs : BaseViewModelArgs
    {
        public MetaItemViewModel Meta { get; set; }
        public TransferenciaPeriodicaPorcentajeItemViewModel MetodoAhorro { get; set; }
    }
}
