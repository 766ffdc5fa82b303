/*
 * Shows a read-only summary of an external pension-plan transfer, filling bindable string
 * properties from the wizard arguments during Initialize and offering commands to open attached
 * documents and to return to the root screen. Initialize copies account and plan data, chooses
 * which origin fields to fill from the origin plan type, fetches regulatory information for the
 * destination plan, and only then exposes the argument's document list. Cancel and back navigation
 * both run the return-to-start command rather than the base behaviour, so this screen can only be
 * left by going to the root.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using TorteZa.Core.Managers;
using TorteZa.Core.Presenters;
using MvvmCross.Commands;
using MvvmCross;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Planes;
using TorteZa.Core.Services;
using TorteZa.Core.JaltatixManagers;

namespace TorteZa.Core.ViewModels
{
    public class PlanesPensionesTraspasoExternoResumenViewModel : BaseReturnableWizardViewModel<PlanesPensionesTraspasoExternoResumenViewModelArgs>
    {
        /// <summary>
        /// Backing fields for the bindable properties below; each setter goes through SetProperty
        /// so bound views are notified when a value changes.
        /// </summary>
        private string _NombreCuentaPlanPensiones;
        private string _NumeroCuentaPlanPensiones;
        private string _AseguradoraPlanPensionOrigen;
        private string _NombrePlanPensionOrigen;
        private string _TipoPlanPensionOrigen;
        private string _NumeroPolizaPlanPensionOrigen;
        private string _NumeroContratoPlanPensionOrigen;
        private string _NombrePlanPensionDestino;
        private string _Tipo;
        private string _Importe;
        private string _FechaOperacion;
        /// <summary>
        /// Starts false so the document section stays hidden until Initialize finds at least one
        /// document.
        /// </summary>
        private bool documentosVisibles = false;
        private IList<PlanesPensionesTraspasoExternoDocumentosItemView> documentos;
        private IMvxAsyncCommand<PlanesPensionesTraspasoExternoDocumentosItemView> descargarDocumentoCommand;
        private IMvxAsyncCommand _volverAInicioCommand;
        protected override bool IsNonReturnableCheckpoint => true;
        public override bool UsarAspaParaCancelar => true;
        public PlanesPensionesTraspasoExternoResumenViewModel()
        {
        }

        /// <summary>
        /// The base class is initialised first, then every step runs inside one try, so a failure
        /// at any point skips the remaining steps and goes to the shared error handler with
        /// navigate-back set to true; IsBusy is cleared in finally even then.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");
                NombreCuentaPlanPensiones = InputParameter?.DatosTraspasoExterno?.CuentasPlanPensionesSeleccionada?.Nombre;
                NumeroCuentaPlanPensiones = InputParameter?.DatosTraspasoExterno?.CuentasPlanPensionesSeleccionada?.Numero;
                // Only the PlanPensiones origin fills the contract number and plan name; any other
                // value, including the case where DatosTraspasoExterno is null and the comparison
                // is false, takes the PPA branch and fills the policy number and insurer instead.
                if (InputParameter?.DatosTraspasoExterno?.TipoPlanOrigen == Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Planes.TipoPlanOrigenEnum.PlanPensiones)
                {
                    TipoPlanPensionOrigen = GetLocalizedText("PlanPensiones");
                    NumeroContratoPlanPensionOrigen = InputParameter?.DatosTraspasoExterno?.ContratoPlan;
                    NombrePlanPensionOrigen = InputParameter?.DatosTraspasoExterno?.PlanPensionesOrigen?.Nombre;
                }
                else
                {
                    TipoPlanPensionOrigen = GetLocalizedText("PPA");
                    NumeroPolizaPlanPensionOrigen = InputParameter?.DatosTraspasoExterno?.PolizaPPA;
                    AseguradoraPlanPensionOrigen = InputParameter?.DatosTraspasoExterno?.PlanPensionesOrigen?.Nombre;
                }
                NombrePlanPensionDestino = InputParameter?.DatosTraspasoExterno?.PlanPensionesDestino?.Nombre;
                // Holds the enum member's name, for example "Parcial"; it becomes null if the
                // transfer data is missing.
                Tipo = InputParameter?.DatosTraspasoExterno?.TipoTraspaso.ToString();
                // Importe is set only for partial transfers, so for other types it stays null; an
                // amount of 1500 becomes "1500 €".
                if (InputParameter?.DatosTraspasoExterno?.TipoTraspaso == TipoTraspasoPlanesEnum.Parcial)
                {
                    Importe = InputParameter?.DatosTraspasoExterno?.Importe + " €";
                }
                // Uses the current culture's abbreviated month and strips every period, so culture
                // abbreviations written with a trailing dot appear without it.
                FechaOperacion = DateTime.Now.ToString("dd/MMM/yyyy").Replace(".", "");
                EnlaceInformacionDocumentoResponse response;
                // Resolved from the IoC container on each call; if this request throws, control
                // jumps to the catch and the document list below is never set.
                response = await MvvmCross.Mvx.IoCProvider.Resolve<IPlanesPensionesManager>().InformacionReglamentaria(InputParameter.DatosTraspasoExterno.PlanPensionesDestino.Id);
                // Visible only when the list is non-null and has at least one item; otherwise
                // Documentos keeps its null value.
                DocumentosVisibles = InputParameter?.DatosTraspasoExterno?.Documentos != null && InputParameter.DatosTraspasoExterno.Documentos.Any();
                if (DocumentosVisibles)
                {
                    Documentos = InputParameter.DatosTraspasoExterno.Documentos;
                }
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, true, "Client Operation", "", -1, "https://www.banco.example/forms/informacion");
            }
            finally
            {
                IsBusy = false;
            }
        }


        public string NombreCuentaPlanPensiones
        {
            get => _NombreCuentaPlanPensiones;
            set => SetProperty(ref _NombreCuentaPlanPensiones, value);
        }

        public string NumeroCuentaPlanPensiones
        {
            get => _NumeroCuentaPlanPensiones;
            set => SetProperty(ref _NumeroCuentaPlanPensiones, value);
        }

        public string AseguradoraPlanPensionOrigen
        {
            get => _AseguradoraPlanPensionOrigen;
            set => SetProperty(ref _AseguradoraPlanPensionOrigen, value);
        }

        public string NombrePlanPensionOrigen
        {
            get => _NombrePlanPensionOrigen;
            set => SetProperty(ref _NombrePlanPensionOrigen, value);
        }

        public string TipoPlanPensionOrigen
        {
            get => _TipoPlanPensionOrigen;
            set => SetProperty(ref _TipoPlanPensionOrigen, value);
        }

        public string NumeroPolizaPlanPensionOrigen
        {
            get => _NumeroPolizaPlanPensionOrigen;
            set => SetProperty(ref _NumeroPolizaPlanPensionOrigen, value);
        }

        public string NumeroContratoPlanPensionOrigen
        {
            get => _NumeroContratoPlanPensionOrigen;
            set => SetProperty(ref _NumeroContratoPlanPensionOrigen, value);
        }

        public string NombrePlanPensionDestino
        {
            get => _NombrePlanPensionDestino;
            set => SetProperty(ref _NombrePlanPensionDestino, value);
        }

        public string Tipo
        {
            get => _Tipo;
            set => SetProperty(ref _Tipo, value);
        }

        public string Importe
        {
            get => _Importe;
            set => SetProperty(ref _Importe, value);
        }

        public string FechaOperacion
        {
            get => _FechaOperacion;
            set => SetProperty(ref _FechaOperacion, value);
        }




        #region Documentos

        public bool DocumentosVisibles
        {
            get => documentosVisibles;
            set => SetProperty(ref documentosVisibles, value);
        }
        public IList<PlanesPensionesTraspasoExternoDocumentosItemView> Documentos
        {
            get => documentos;
            set => SetProperty(ref documentos, value);
        }

        public IMvxAsyncCommand<PlanesPensionesTraspasoExternoDocumentosItemView> DescargarDocumentoCommand
        {
            // Wraps ExecuteDescargarDocumentoCommand, passing the item the view supplies as the
            // command parameter.
            get => descargarDocumentoCommand ?? new MvxAsyncCommand<PlanesPensionesTraspasoExternoDocumentosItemView>(async (documento) => await ExecuteDescargarDocumentoCommand(documento));
        }

        /// <summary>
        /// Builds the file name from the document name, adding ".pdf" unless it already ends with
        /// that extension in any letter case, so "Reglamento" becomes "Reglamento.pdf" while
        /// "Info.PDF" is kept, then prefixes the current date as ddMMyyyy and an underscore.
        /// </summary>
        private async Task ExecuteDescargarDocumentoCommand(PlanesPensionesTraspasoExternoDocumentosItemView documento)
        {
            try
            {
                IsBusyDocumento = true;

                string title = documento.NombreDocumento;
                if (!(title.ToUpper().EndsWith(".PDF")))
                {
                    title += ".pdf";
                }
                // The original name, without the date prefix or added extension, is passed as the
                // third argument.
                await Mvx.IoCProvider.Resolve<IDocumentManager>().OpenPdf(documento.Uri, DateTime.Now.ToString("ddMMyyyy") + "_" + title, documento.NombreDocumento);
                // Set only after OpenPdf completes without throwing, so a failed open leaves the
                // document marked as not shown.
                documento.Mostrado = true;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, navigateBack: false, nombreOperacion: "Client Operation", descripcion: "", numero: -1, url: "https://www.banco.example/forms/informacion");
            }
            finally
            {
                // Cleared in finally so the document busy indicator never stays on after a
                // failure.
                IsBusyDocumento = false;
            }
        }

        #endregion


        public IMvxAsyncCommand VolverAInicioCommand
        {
            // Created on first access and stored in the field, so the same command instance is
            // returned afterwards; its CanExecute check always returns true.
            get => _volverAInicioCommand ?? (_volverAInicioCommand = new MvxAsyncCommand(
                async () => await ExecuteVolverAInicioCommand(),
                () => CanExecuteVolverAInicioCommand()));
        }

        private async Task ExecuteVolverAInicioCommand()
        {
            try
            {
                // Sends a root-view presentation hint to the navigation service; errors are
                // reported without navigating back.
                await _navigationService.ChangePresentation(new RootViewPresentationHint(false));
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, navigateBack: false, nombreOperacion: "Client Operation", descripcion: "", numero: -1, url: "https://www.banco.example/forms/informacion");
            }
        }

        private bool CanExecuteVolverAInicioCommand()
        {
            return true;
        }

        /// <summary>
        /// Cancel is routed to the same return-to-start command as back navigation, and the method
        /// then reports true.
        /// </summary>
        public override async Task<bool> OnCancelRequested()
        {
            await VolverAInicioCommand.ExecuteAsync(null);
            return true;
        }

        /// <summary>
        /// Back navigation does not call the base implementation; it runs the return-to-start
        /// command instead.
        /// </summary>
        public override async Task OnBackNavigation()
        {
            await VolverAInicioCommand.ExecuteAsync(null);
        }
    }
}
