/*
 * Loads the detail of one signed document picked on an earlier screen, turns it into display
 * strings and a list of signer rows with localized labels, and lets the user download the document
 * as a PDF. Initialize resolves the documents manager, queries signing conditions by the selected
 * item's Id, maps each signer's situation through GetSituacion, then records an analytics state.
 * DescargarCommand fetches the file with the same Id and either opens it and logs a download
 * event, or navigates to the error screen with the Flat and the Nombre set during Initialize. Both
 * flows pass exceptions to HandleTalvotixError and clear their own busy flag in finally.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Documentos;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Managers;
using TorteZa.Core.Services.AdobeAnalyticsService;
using MvvmCross;
using MvvmCross.Commands;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Navigation arguments that carry the list item the user selected; its Id keys both remote
    /// calls and its Concepto becomes the screen's Nombre.
    /// </summary>
    public class BuzonDocumentosFirmadosDetalleViewModelArgs : BaseViewModelArgs
    {
        public DocumentoFirmadoItemViewModel DocumentoSeleccionado { get; internal set; }
    }

    public class BuzonDocumentosFirmadosDetalleViewModel
        : BaseViewModel<BuzonDocumentosFirmadosDetalleViewModelArgs>
    {
        #region Fields

        /// <summary>
        /// Holds the mapped signer rows; it stays null when the response has no signers, because it
        /// is only assigned inside the non-empty branch.
        /// </summary>
        private List<Intervinientes> _Intervinientes;
        private string _Estado;
        private string _TipoDocumento;
        private string _FechaCreacion;
        private string _Nombre;
        private string nombreDocumento;
        private string _DNI;
        private string _SituacionFirma;

        #endregion Fields

        #region Constructor

        public BuzonDocumentosFirmadosDetalleViewModel()
        {
        }

        #endregion Constructor

        #region Public Methods

        /// <summary>
        /// The title is set before the remote call so it shows even when the call throws; any
        /// failure goes to HandleTalvotixError and IsBusy is always cleared.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;

                Title = GetLocalizedText(nameof(Title));

                // The Id of the selected item is the only input to the query; the download command
                // sends the same Id later.
                var documento = await Mvx.IoCProvider.Resolve<IDocumentosFirmadosManager>()
                    .ConsultaDocumentoCondicionesFirma(InputParameter?.DocumentoSeleccionado.Id);
                // Nombre comes from the selected list item, not from the response, so it is filled
                // even when the query returns null.
                Nombre = InputParameter?.DocumentoSeleccionado?.Concepto;
                // Formats as two-digit day, two-digit month and four-digit year separated by
                // slashes; a null response leaves FechaCreacion null.
                FechaCreacion = documento?.FechaCreacion.ToString("dd/MM/yyyy");
                TipoDocumento = documento?.TipoDocumento;
                // Estado is set to the same localized text whatever the situations of the signers
                // are.
                Estado = GetLocalizedText("FirmasCompletas");
                // The document type fills the placeholder of the localized template; with a null
                // response, string.Format inserts an empty string there.
                NombreDocumento = string.Format(GetLocalizedText("NombreDocumento"), documento?.TipoDocumento);

                if (documento?.Intervinientes != null
                    && documento.Intervinientes.Any())
                {
                    List<Intervinientes> departamentos = new List<Intervinientes>();
                    foreach (var interviniente in documento.Intervinientes)
                    {
                        // The situation becomes localized text first, and that text is reused
                        // below to decide the red flag.
                        var situacion = GetSituacion(interviniente.Situacion);
                        Intervinientes interviniente1 = new Intervinientes
                        {
                            Nombre = interviniente.Nombre + " " + interviniente.Apellidos,
                            NombreStr = GetLocalizedText("Nombre"),
                            Nif = interviniente.Nif,
                            NifStr = GetLocalizedText("Dni"),
                            Situacion = situacion,
                            TextoRojo = (situacion != GetLocalizedText("Firmado")),
                            SituacionStr = GetLocalizedText("Situacion")
                        };
                        departamentos.Add(interviniente1);
                    }

                    // The list is built in full and then assigned once, so the view gets a single
                    // property change rather than one per row.
                    Intervinientes = departamentos;
                }

                // Runs after the fields are set so the tracked subsection includes Nombre; it is
                // skipped when any step above throws.
                RegistrarDocumentosFirmadosDetalleFlat();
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

        /// <summary>
        /// Maps the signer situation to display text: FIRMADO, CERRADO, CREADO and ABIERTO give
        /// "Firmado"; RECHAZADO gives "Rechazada"; PENDIENTE_EJECUTAR and PENDIENTE_FIRMAR give
        /// "Pendiente"; SFIRMADO_FIN gives "SinFirmar"; any other value falls through to
        /// "SinIniciar". For example, PENDIENTE_FIRMAR yields the "Pendiente" text, which makes
        /// that row's TextoRojo true.
        /// </summary>
        private string GetSituacion(IntervinienteSituacionDocumentos situacion)
        {
            if (situacion == Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Documentos.IntervinienteSituacionDocumentos.FIRMADO
                || situacion == Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Documentos.IntervinienteSituacionDocumentos.CERRADO
                || situacion == Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Documentos.IntervinienteSituacionDocumentos.CREADO
                || situacion == Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Documentos.IntervinienteSituacionDocumentos.ABIERTO)
            {
                return GetLocalizedText("Firmado");
            }
            else if (situacion == Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Documentos.IntervinienteSituacionDocumentos.RECHAZADO)
            {
                return GetLocalizedText("Rechazada");
            }
            else if (situacion == Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Documentos.IntervinienteSituacionDocumentos.PENDIENTE_EJECUTAR
                || situacion == Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Documentos.IntervinienteSituacionDocumentos.PENDIENTE_FIRMAR)
            {
                return GetLocalizedText("Pendiente");
            }
            else if (situacion == Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Documentos.IntervinienteSituacionDocumentos.SFIRMADO_FIN)
            {
                return GetLocalizedText("SinFirmar");
            }

            return GetLocalizedText("SinIniciar");
        }

        #endregion Public Methods

        #region Properties

        /// <summary>
        /// Each property setter goes through SetProperty, which stores the value and raises the
        /// change notification that bound views rely on.
        /// </summary>
        public List<Intervinientes> Intervinientes
        {
            get => _Intervinientes;
            set
            {
                SetProperty(ref _Intervinientes, value);
            }
        }
        public string Estado
        {
            get => _Estado;
            set
            {
                SetProperty(ref _Estado, value);
            }
        }
        public string TipoDocumento
        {
            get => _TipoDocumento;
            set
            {
                SetProperty(ref _TipoDocumento, value);
            }
        }
        public string FechaCreacion
        {
            get => _FechaCreacion;
            set
            {
                SetProperty(ref _FechaCreacion, value);
            }
        }
        public string Nombre
        {
            get => _Nombre;
            set
            {
                SetProperty(ref _Nombre, value);
            }
        }
        public string NombreDocumento
        {
            get => nombreDocumento;
            set
            {
                SetProperty(ref nombreDocumento, value);
            }
        }
        public string DNI
        {
            get => _DNI;
            set
            {
                SetProperty(ref _DNI, value);
            }
        }
        public string SituacionFirma
        {
            get => _SituacionFirma;
            set
            {
                SetProperty(ref _SituacionFirma, value);
            }
        }

        /// <summary>
        /// This screen supplies no data-layer dictionary; its analytics go through the TrackState
        /// calls in the AdobeAnalytics region.
        /// </summary>
        public override Dictionary<string, string> GenerarDataLayer()
        {
            return null;
        }

        #endregion Properties

        #region DescargarCommand

        /// <summary>
        /// Created on first access to DescargarCommand and cached, so bindings always get the same
        /// instance.
        /// </summary>
        MvxAsyncCommand _descargarCommand;

        public IMvxAsyncCommand DescargarCommand
        {
            get
            {
                // The final false disallows concurrent executions, so repeated taps while a
                // download is running do not start a second one.
                return _descargarCommand ??
                    (_descargarCommand = new MvxAsyncCommand(async () => await ExecuteDescargarCommand(), () => CanExecuteDescargarCommand(), false));
            }
        }
        private async Task ExecuteDescargarCommand()
        {
            try
            {
                // Uses IsBusyDocumento rather than IsBusy, keeping the download indicator separate
                // from the loading indicator of Initialize.
                IsBusyDocumento = true;

                var response = await Mvx.IoCProvider.Resolve<IDocumentosFirmadosManager>()
                    .DescargaDocumento(InputParameter?.DocumentoSeleccionado.Id); ;
                var documentManager = Mvx.IoCProvider.Resolve<IDocumentManager>();

                if (response != null)
                {
                    // The file name is the response name, an underscore, today's date as eight
                    // digits in day, month, year order, then ".pdf"; for a name "Contrato" that
                    // gives "Contrato_" followed by those eight digits and ".pdf".
                    await documentManager
                        .OpenPdf(response.Documento, response.Nombre + "_" + DateTime.Now.ToString("ddMMyyyy") + ".pdf", response.Nombre);

                    // The download event is recorded only after OpenPdf completes without
                    // throwing.
                    RegistrarDescargaDocumentoFlat();
                }
                else
                {
                    // A null response is treated as a failed download and leads to the error
                    // screen, which receives the Flat for its analytics and Nombre as the
                    // descriptive name.
                    await _navigationService.Navigate<BuzonDocumentosFirmadosErrorViewModel, BuzonDocumentosFirmadosErrorViewModelArgs>(
                        new BuzonDocumentosFirmadosErrorViewModelArgs()
                        {
                            Flat = InputParameter?.Flat,
                            NombreDescriptivo = Nombre
                        });
                }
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

        /// <summary>
        /// Always returns true, so the command is enabled at all times.
        /// </summary>
        private bool CanExecuteDescargarCommand() { return true; }

        #endregion

        #region AdobeAnalytics

        /// <summary>
        /// Records the detail screen view; sub3 joins "detalle documento", a space and the current
        /// Nombre.
        /// </summary>
        private void RegistrarDocumentosFirmadosDetalleFlat()
        {
            TrackState(new DataLayerBuilder()
                .WithSubsections(sub1: "buzon",
                                 sub2: "documentos firmados",
                                 sub3: "detalle documento " + Nombre,
                                 sub4: "",
                                 sub5: "",
                                 sub6: "")
                .WithProductName("buzon")
                .WithTransactionID(InputParameter?.Flat?.TransactionId)
                .Build());
        }

        private void RegistrarDescargaDocumentoFlat()
        {
            TrackState(new DataLayerBuilder()
                .WithEventCategory("descargas")
                .WithEventAction("descargar")
                .WithEventDetail("descargar fichero")
                .WithEventLabel("descarga documento")
                .WithEvent(62, InputParameter?.Flat?.TransactionId)
                .Build());
        }

        #endregion AdobeAnalytics
    }


    /// <summary>
    /// Display row for one signer: the value fields hold data, and the ...Str fields hold the
    /// localized labels shown beside them.
    /// </summary>
    public class Intervinientes
    {
        public string Nombre { get; set; }
        public string Nif { get; set; }
        public string Situacion { get; set; }

        public string NombreStr { get; set; }
        public string NifStr { get; set; }
        public string SituacionStr { get; set; }
        /// <summary>
        /// True when the situation text differs from the localized "Firmado" text.
        /// </summary>
        public bool TextoRojo { get; set; }
    }
}
