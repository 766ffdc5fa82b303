/*
 * Shows the detail of one cash-deposit operation. Initialize fetches the detail by the operation
 * id passed in the wizard arguments, then CargarDatos copies it into bindable properties and
 * builds a state-history list with the current state marked. Setting Localizador or
 * DocumentoLocalizador re-evaluates the share and download commands, so those commands stay
 * disabled until the loaded detail supplies locator text or non-empty document bytes. Download
 * opens the PDF bytes through the document manager, and share saves them to a file and hands that
 * file to the platform share sheet. The remaining commands either return to the root view or close
 * this view.
 */
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Managers;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services;
using MvvmCross;
using MvvmCross.Commands;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Auditoria;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CorreosCash;

namespace TorteZa.Core.ViewModels
{
    public class CorreosCashDetalleIngresarEfectivoViewModel : BaseWizardViewModel<CorreosCashDetalleIngresarEfectivoViewModelArgs>
    {
        public CorreosCashDetalleIngresarEfectivoViewModel()
        {            
        }

        /// <summary>
        /// Loads the detail once. A null response leaves every field empty and sets NoDisponible,
        /// and any error goes to HandleTalvotixError with its second flag set. IsBusy is cleared in
        /// every case.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");

                // The operation id is read from InputParameter, so the arguments must be set
                // before Initialize runs; a missing Operacion throws here and ends up in the catch
                // below.
                var detalle = await Mvx.IoCProvider.Resolve<ICorreosCashManager>().GetDetalleIngreso(InputParameter.Operacion.IdOperacion);
                if (detalle is not null)
                {
                    CargarDatos(detalle);
                }
                else
                {
                    NoDisponible = true;
                }
                
                // The audit call's task is not awaited, so Initialize does not wait for it; the
                // event is sent both when the detail loads and when it is not available.
                Mvx.IoCProvider.Resolve<IEventoManager>().RegistrarEvento(EventoAuditoriaEnum.CorreosCashOperacionesDeIngresoDetalle).LogExceptions();  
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

        private void CargarDatos(GetDetalleIngresoCorreosCashResponse detalle)
        {
            Localizador = detalle.Localizador;
            DocumentoLocalizador = detalle.CodigoBarras;
            Identificador = detalle.Identificador;
            Cuenta = detalle.Iban;
            Nombre = detalle.NombreCompleto;
            // The commission always comes from the detail, while the amount comes from the
            // operation passed in and is shown only for a completed order; in any other state
            // Importe is null.
            Comision = new AmountViewModel(Convert.ToDouble(detalle.Comision), "€");
            Importe = InputParameter.Operacion.Estado == EstadoOrden.Completada
                ? new AmountViewModel(Convert.ToDouble(InputParameter.Operacion.Importe), "€")
                : null;
            // Each history entry becomes one row, and a row is flagged as current when its state
            // equals the detail's current state. For example, with history [EnAdmision,
            // Completada] and a detail in Completada, only the second row is flagged; if a state
            // appears twice, both of its rows are flagged.
            Estados = detalle.HistoricoEstados.Select(e => new CorreosCashOperacionEstadoViewModel
            {
                Nombre = GetLocalizedText(e.Estado.ToString()),
                FechaDesde = e.FechaHoraCambio,
                Estado = e.Estado,
                IsEstadoActual = e.Estado == detalle.Estado,
                Descripcion = GetDescripcionEstado(e.Estado),
            }).ToList();

            // Only the first flagged row decides the panel. If no row matches,
            // MostrarPanelLocalizador keeps its previous value, which is false on a fresh view
            // model.
            var estadoActual = Estados.FirstOrDefault(x => x.IsEstadoActual);
            if (estadoActual is not null)
            {
                MostrarPanelLocalizador = estadoActual.Estado == EstadoOrden.EnAdmision;
            }            
        }

        /// <summary>
        /// States without their own case get an empty description instead of a localized text.
        /// </summary>
        private string GetDescripcionEstado(EstadoOrden estado) => estado switch
        {
            EstadoOrden.EnAdmision => GetLocalizedText("DescripcionEnAdmision"),
            EstadoOrden.Completada => GetLocalizedText("DescripcionCompletada"),
            EstadoOrden.Caducada => GetLocalizedText("DescripcionCaducada"),
            _ => string.Empty
        };

        #region Propiedades

        private IList<CorreosCashOperacionEstadoViewModel> _estados;
        public IList<CorreosCashOperacionEstadoViewModel> Estados
        {
            get => _estados;
            set => SetProperty(ref _estados, value);
        }

        private byte[] _documentoLocalizador;
        public byte[] DocumentoLocalizador
        {
            get => _documentoLocalizador;
            // CanExecuteChanged is raised after every set, even when SetProperty finds no change,
            // so the download button is re-evaluated as soon as the bytes arrive.
            set { SetProperty(ref _documentoLocalizador, value); DescargarCommand.RaiseCanExecuteChanged(); }
        }

        private bool _noDisponible;
        public bool NoDisponible
        {
            get => _noDisponible;
            set => SetProperty(ref _noDisponible, value);
        }

        private string _localizador;
        public string Localizador
        {
            get => _localizador;
            // The share button depends only on this text, so it is re-evaluated on every set.
            set { SetProperty(ref _localizador, value); CompartirCommand.RaiseCanExecuteChanged(); }
        }

        private string _identificador;
        public string Identificador
        {
            get => _identificador;
            set => SetProperty(ref _identificador, value);
        }

        private string _cuenta;
        public string Cuenta
        {
            get => _cuenta;
            set => SetProperty(ref _cuenta, value);
        }

        private string _nombre;
        public string Nombre
        {
            get => _nombre;
            set => SetProperty(ref _nombre, value);
        }

        private AmountViewModel _importe;
        public AmountViewModel Importe
        {
            get => _importe;
            set => SetProperty(ref _importe, value);
        }

        private AmountViewModel _comision;
        public AmountViewModel Comision
        {
            get => _comision;
            set => SetProperty(ref _comision, value);
        }

        private bool _mostrarPanelLocalizador;
        public bool MostrarPanelLocalizador
        {
            get => _mostrarPanelLocalizador;
            set => SetProperty(ref _mostrarPanelLocalizador, value);
        }

        #endregion

        #region Comandos

        private IMvxAsyncCommand _descargarCommand;
        /// <summary>
        /// The command is created on first access and cached in the field, so the setters above can
        /// raise CanExecuteChanged on the same instance.
        /// </summary>
        public IMvxAsyncCommand DescargarCommand =>
            _descargarCommand ?? (_descargarCommand = new MvxAsyncCommand(ExecuteDescargarCommand, CanExecuteDescargarCommand));
        private async Task ExecuteDescargarCommand()
        {
            try
            {
                // This separate busy flag leaves the page-level IsBusy untouched, and it is
                // cleared in finally even when opening fails.
                IsBusyDocumento = true;

                // A locator of "ABC123" gives "ABC123.pdf", and an empty or null one falls back to
                // "LocalizadorIngreso.pdf"; the first name passed to OpenPdf also has the current
                // date prefixed in ddMMyyyy form, followed by an underscore.
                string filename = !string.IsNullOrEmpty(Localizador) ? Localizador + ".pdf" : "LocalizadorIngreso.pdf";
                await Mvx.IoCProvider.Resolve<IDocumentManager>().OpenPdf(DocumentoLocalizador, DateTime.Now.ToString("ddMMyyyy") + "_" + filename, filename);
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
        private bool CanExecuteDescargarCommand()
        {
            // Both a null array and an empty array keep the download disabled.
            return DocumentoLocalizador is not null && DocumentoLocalizador.Length > 0;
        }

        private IMvxAsyncCommand _compartirCommand;
        public IMvxAsyncCommand CompartirCommand =>
            _compartirCommand ?? (_compartirCommand = new MvxAsyncCommand(ExecuteCompartirCommand, CanExecuteCompartirCommand));
        /// <summary>
        /// Saves the document to a file and opens the platform share sheet with that file. It uses
        /// the same name rule as the download.
        /// </summary>
        private async Task ExecuteCompartirCommand()
        {
            try
            {
                string filename = !string.IsNullOrEmpty(Localizador) ? Localizador + ".pdf" : "LocalizadorIngreso.pdf";
                // The path returned by the save call is the file that is shared, and the file name
                // doubles as the share sheet title.
                string filePath = await Mvx.IoCProvider.Resolve<IDocumentManager>().SaveFileFromByteArray(DocumentoLocalizador, filename);

                var request = new Microsoft.Maui.ApplicationModel.DataTransfer.ShareMultipleFilesRequest()
                {
                    Title = filename,
                    Files = { new Microsoft.Maui.ApplicationModel.DataTransfer.ShareFile(filePath) }
                };

                await Microsoft.Maui.ApplicationModel.DataTransfer.Share.RequestAsync(request);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }
        private bool CanExecuteCompartirCommand()
        {
            // Availability depends only on the locator text, not on whether document bytes were
            // loaded.
            return !string.IsNullOrEmpty(Localizador);
        }

        private IMvxAsyncCommand _VolverAInicioCommand;
        public IMvxAsyncCommand VolverAInicioCommand =>
            _VolverAInicioCommand ?? (_VolverAInicioCommand = new MvxAsyncCommand(ExecuteVolverAInicioCommand, CanExecuteVolverAInicioCommand));
        private async Task ExecuteVolverAInicioCommand()
        {
            try
            {
                 // The root presentation hint leaves the wizard entirely rather than going back
                 // one step.
                 await _navigationService.ChangePresentation(new RootViewPresentationHint());
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }
        private bool CanExecuteVolverAInicioCommand()
        {
            // Returning to the start is always allowed.
            return true;
        }

        public override async Task OnBackNavigation()
        {
            // Back closes only this view, unlike VolverAInicioCommand, which returns to the root.
            await _navigationService.Close(this);
        }
        #endregion

        public override Dictionary<string, string> GenerarDataLayer()
        {
            // The two trailing empty subsection levels are passed as blanks. If InputParameter or
            // Flat is null, a null process origin is passed instead of throwing.
            return new AdobeAnalyticsService.DataLayerBuilder()
                .WithSubsections("cuentas", "correos cash", "mis operaciones", "detalle operacion", "", "")
                .WithProductType("cuentas")
                .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
                .Build();
        }
    }
}
