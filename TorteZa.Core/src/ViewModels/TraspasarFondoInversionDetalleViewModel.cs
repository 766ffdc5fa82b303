/*
 * Shows the review step of a fund transfer and decides where the flow goes next. Initialize copies
 * InputParameter.Traspaso into bindable properties through LoadData. Along the way it turns the
 * transfer type and the two yes/no flags into localized text and splits the origin and destination
 * documents by whether they need client acceptance. Aceptado, flipped by AceptarCommand, is the
 * only gate on TraspasarFondoCommand, which opens the pre-contract screen when
 * RequierePrecontractual is set and the signing screen otherwise. DescargarDocumentoCommand has no
 * CanExecute condition and opens any listed document as a PDF.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Fondos;
using TorteZa.Core.Managers;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.ViewModels;

namespace TorteZa.Core.ViewModels
{
    public class TraspasarFondoInversionDetalleViewModel : BaseReturnableWizardViewModel<TraspasarFondoInversionDetalleViewModelArgs>
    {
        /// <summary>
        /// Documents with RequiereAceptacionCliente set, gathered from both origin and destination.
        /// It stays null when the transfer carries no documents, and it is forwarded to the
        /// pre-contract screen.
        /// </summary>
        private IList<DocumentoFondoViewModel> documentosFondosRequeridos;
        bool _DocumentosFondosRequeridosVisible;

        /// <summary>
        /// The remaining documents, those not needing acceptance; also null when no documents were
        /// supplied.
        /// </summary>
        private List<DocumentoFondoViewModel> documentosFondos;

        protected override bool IsNonReturnableCheckpoint => true;

        public override bool UsarAspaParaCancelar => true;
     
        IMvxAsyncCommand<DocumentoFondoViewModel> descargarDocumentoCommand;

        IMvxAsyncCommand _aceptarCommand;
        /// <summary>
        /// The client's acceptance toggle. It starts false, so the transfer command starts
        /// disabled.
        /// </summary>
        bool aceptado;
        IMvxAsyncCommand _traspasarFondoCommand;

        string cuentaNombre;
        string cuentaNumero;
        string fondoOrigenNombre;
        string fondoOrigenNumero;
        string fondoDestinoNombre;
        string fondoDestinoNumero;
        string tipoTraspaso;
        AmountViewModel importeAproximado;
        AmountViewModel comisionOrigen;
        AmountViewModel comisionDestino;
        decimal participacionesOrigen;
        decimal participacionesDestino;
        bool envioInforme;
        string envioInformeStr;
        string periodicidadOrigen;
        string periodicidadDestino;
        string formato;
        bool envioCuentas;
        string envioCuentasStr;
        string envioA;
        string ordenOrigen;
        string seAplicaOrigen;
        string ordenDestino;
        string seAplicaDestino;
        bool requierePrecontractual;

        string _avisoMifid = string.Empty;

        public TraspasarFondoInversionDetalleViewModel()
        {
        }

        /// <summary>
        /// The base initialization runs first, so InputParameter is already in place when LoadData
        /// reads it. Any error is passed to HandleTalvotixError with true as its second argument,
        /// which the signing screen also passes from Initialize, while the command handlers pass
        /// false.
        /// </summary>
        public async override Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");
                LoadData();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, true, "Client Operation");
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Fills every displayed property from InputParameter.Traspaso. The first values use
        /// null-conditional access, but from ParticipacionesOrigen on Traspaso is read directly, so
        /// a null InputParameter or Traspaso throws there. Initialize catches and reports that
        /// exception, and the properties already assigned keep their values.
        /// </summary>
        private void LoadData()
        {
            CuentaNombre = InputParameter?.Traspaso?.CuentaNombre;
            CuentaNumero = InputParameter?.Traspaso?.CuentaNumero;
            FondoDestinoNombre = InputParameter?.Traspaso?.FondoDestinoNombre;
            FondoDestinoNumero = InputParameter?.Traspaso?.FondoDestinoNumero;
            FondoOrigenNombre = InputParameter?.Traspaso?.FondoOrigenNombre;
            FondoOrigenNumero = InputParameter?.Traspaso?.FondoOrigenNumero;
            // Any value other than Parcial or Total, and a missing Traspaso, leaves TipoTraspaso
            // null.
            TipoTraspaso = InputParameter?.Traspaso?.TipoTraspaso switch
            {
                TipoTraspasoExterno.Parcial => GetLocalizedText("TraspasoParcial"),
                TipoTraspasoExterno.Total => GetLocalizedText("TraspasoTotal"),
                _ => null
            };

            ImporteAproximado = InputParameter?.Traspaso?.ImporteAproximado;
            ComisionOrigen = InputParameter?.Traspaso?.ComisionOrigen;
            ParticipacionesOrigen = InputParameter.Traspaso.ParticipacionesOrigen;
            OrdenOrigen = InputParameter?.Traspaso?.OrdenOrigen;
            SeAplicaOrigen = InputParameter?.Traspaso?.SeAplicaOrigen;
            ComisionDestino = InputParameter?.Traspaso?.ComisionDestino;
            ParticipacionesDestino = InputParameter.Traspaso.ParticipacionesDestino;
            OrdenDestino = InputParameter?.Traspaso?.OrdenDestino;
            SeAplicaDestino = InputParameter?.Traspaso?.SeAplicaDestino;
            EnvioInforme = InputParameter.Traspaso.EnvioInforme;
            // Each flag is kept both as a boolean and as shared localized Si/No text for display.
            EnvioInformeStr = InputParameter.Traspaso.EnvioInforme ? GetLocalizedSharedText("Si") : GetLocalizedSharedText("No");
            EnvioCuentas = InputParameter.Traspaso.EnvioCuentas;
            EnvioCuentasStr = InputParameter.Traspaso.EnvioCuentas ? GetLocalizedSharedText("Si") : GetLocalizedSharedText("No");
            RequierePrecontractual = InputParameter.Traspaso.RequierePrecontractual;

            // Origin documents go first in the combined list, then destination ones, each in its
            // own order; both filtered lists show that same order.
            var documentosOrigen = InputParameter.Traspaso.DocumentosOrigen;
            var documentosDestino = InputParameter.Traspaso.DocumentosDestino;

            var todosDocumentos = new List<DocumentoFondoViewModel>();

            if (documentosOrigen != null && documentosOrigen.Any())
            {
                todosDocumentos.AddRange(documentosOrigen);
            }

            if (documentosDestino != null && documentosDestino.Any())
            {
                todosDocumentos.AddRange(documentosDestino);
            }

            // When neither list has items, the three document properties keep their previous
            // values, which on first load means null lists and a false visibility flag.
            if (todosDocumentos.Any())
            {
                // The two Where filters split the list with no overlap. For example, with three
                // documents of which one needs acceptance, DocumentosFondosRequeridos gets one,
                // the visibility flag becomes true and DocumentosFondos gets the other two.
                DocumentosFondosRequeridos = todosDocumentos.Where(f => f.RequiereAceptacionCliente).ToList();
                DocumentosFondosRequeridosVisible = DocumentosFondosRequeridos.Any();
                DocumentosFondos = todosDocumentos.Where(f => !f.RequiereAceptacionCliente).ToList();
            }

            AvisoMifid = InputParameter.Traspaso.AvisoMifid;
        }

        public IList<DocumentoFondoViewModel> DocumentosFondosRequeridos
        {
            get => documentosFondosRequeridos;
            set => SetProperty(ref documentosFondosRequeridos, value);
        }

        public bool DocumentosFondosRequeridosVisible
        {
            get => _DocumentosFondosRequeridosVisible;
            set => SetProperty(ref _DocumentosFondosRequeridosVisible, value);
        }

        public List<DocumentoFondoViewModel> DocumentosFondos
        {
            get => documentosFondos;
            set => SetProperty(ref documentosFondos, value);
        }

        /// <summary>
        /// Created on first read and reused, so every binding shares one instance. The parameter is
        /// the document row the view passes in.
        /// </summary>
        public IMvxAsyncCommand<DocumentoFondoViewModel> DescargarDocumentoCommand => descargarDocumentoCommand = descargarDocumentoCommand ?? new MvxAsyncCommand<DocumentoFondoViewModel>(async (documento) => await ExecuteDescargarDocumentoCommand(documento));

        /// <summary>
        /// Opens a fund document as a PDF through IDocumentManager. Failures are reported with
        /// HandleTalvotixError using false and do not leave the screen.
        /// </summary>
        async Task ExecuteDescargarDocumentoCommand(DocumentoFondoViewModel documento)
        {
            // Resolved before the try block, so a failed resolution propagates to the caller
            // instead of going through HandleTalvotixError, and IsBusy is not touched.
            var documentManager = Mvx.IoCProvider.Resolve<IDocumentManager>();
            try
            {
                IsBusy = true;

                // A null document or a null name throws inside the try block and is reported like
                // any other failure.
                string nombreDocumento = documento.Nombre;

                // The check is case-insensitive, so names ending in .pdf or .Pdf are kept and only
                // other names get .pdf appended.
                if (!nombreDocumento.ToUpper().EndsWith(".PDF"))
                {
                    nombreDocumento += ".pdf";
                }

                // The saved file name is the local date in ddMMyyyy form, an underscore and the
                // adjusted name; for example, Folleto becomes <ddMMyyyy>_Folleto.pdf. The
                // unchanged name is passed as the third argument.
                DateTime now = DateTime.Now;
                await documentManager.OpenPdf(documento.URL, now.ToString("ddMMyyyy") + "_" + nombreDocumento, documento.Nombre);
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e, false, "Client Operation");
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Acceptance can always be toggled, because CanExecuteAceptarCommand returns true
        /// unconditionally.
        /// </summary>
        public IMvxAsyncCommand AceptarCommand => _aceptarCommand = _aceptarCommand ?? new MvxAsyncCommand(async () => await ExecuteAceptarCommand(), () => CanExecuteAceptarCommand());

        async Task ExecuteAceptarCommand()
        {
            try
            {
                // Each run flips the flag, so a second tap withdraws acceptance and disables the
                // transfer command again.
                Aceptado = !Aceptado;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation");
            }
        }

        bool CanExecuteAceptarCommand()
        {
            return true;
        }

        public bool Aceptado
        {
            get => aceptado;
            set
            {
                SetProperty(ref aceptado, value);
                // Raised on every assignment, even when SetProperty finds the value unchanged, so
                // the view re-queries CanExecuteTraspasarFondoCommand. Reading the property here
                // also creates that command if it does not exist yet.
                TraspasarFondoCommand.RaiseCanExecuteChanged();
            }
        }

        public IMvxAsyncCommand TraspasarFondoCommand => _traspasarFondoCommand = _traspasarFondoCommand ?? new MvxAsyncCommand(async () => await ExecuteTraspasarFondoCommand(), () => CanExecuteTraspasarFondoCommand());

        /// <summary>
        /// Reads RequierePrecontractual from InputParameter rather than from the bound property;
        /// both hold the same value after LoadData. Both branches carry the same operation id,
        /// transaction id and Traspaso forward.
        /// </summary>
        async Task ExecuteTraspasarFondoCommand()
        {
            try
            {
                if (InputParameter.Traspaso.RequierePrecontractual)
                {
                    // Only the pre-contract arguments receive the acceptance-document list and its
                    // visibility flag; the signing arguments have no field for them.
                    var trapasarFondoViewModelArgs = new TraspasarFondoInversionPrecontratoViewModelArgs
                    {
                        IdOperacion = this.InputParameter.IdOperacion,
                        TransactionID = this.InputParameter.TransactionID,
                        Traspaso = InputParameter.Traspaso,
                        DocumentosFondosRequeridos = DocumentosFondosRequeridos,
                        DocumentosFondosRequeridosVisible = DocumentosFondosRequeridosVisible
                    };

                    // Navigation is awaited inside the try block, so a failing navigation is
                    // reported with false and the user stays on this screen.
                    await _navigationService.Navigate<TraspasarFondoInversionPrecontratoViewModel, TraspasarFondoInversionPrecontratoViewModelArgs>(trapasarFondoViewModelArgs);
                }
                else
                {
                    var traspasarFondoViewModelArgs = new TraspasarFondoInversionFirmaViewModelArgs
                    {
                        IdOperacion = this.InputParameter.IdOperacion,
                        TransactionID = this.InputParameter.TransactionID,
                        Traspaso = InputParameter.Traspaso
                    };

                    await _navigationService.Navigate<TraspasarFondoInversionFirmaViewModel, TraspasarFondoInversionFirmaViewModelArgs>(traspasarFondoViewModelArgs);
                }
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation");
            }
        }

        /// <summary>
        /// The transfer stays disabled until the client has accepted through AceptarCommand.
        /// </summary>
        bool CanExecuteTraspasarFondoCommand()
        {
            return Aceptado;
        }

        public string CuentaNombre
        {
            get => cuentaNombre; set => SetProperty(ref cuentaNombre, value);
        }

        public string CuentaNumero
        {
            get => cuentaNumero; set => SetProperty(ref cuentaNumero, value);
        }

        public string FondoOrigenNombre
        {
            get => fondoOrigenNombre; set => SetProperty(ref fondoOrigenNombre, value);
        }

        public string FondoOrigenNumero
        {
            get => fondoOrigenNumero; set => SetProperty(ref fondoOrigenNumero, value);
        }

        public string FondoDestinoNombre
        {
            get => fondoDestinoNombre; set => SetProperty(ref fondoDestinoNombre, value);
        }

        public string FondoDestinoNumero
        {
            get => fondoDestinoNumero; set => SetProperty(ref fondoDestinoNumero, value);
        }

        public string TipoTraspaso
        {
            get => tipoTraspaso; set => SetProperty(ref tipoTraspaso, value);
        }

        public AmountViewModel ImporteAproximado
        {
            get => importeAproximado; set => SetProperty(ref importeAproximado, value);
        }

        public AmountViewModel ComisionOrigen
        {
            get => comisionOrigen; set => SetProperty(ref comisionOrigen, value);
        }

        public AmountViewModel ComisionDestino
        {
            get => comisionDestino; set => SetProperty(ref comisionDestino, value);
        }

        public decimal ParticipacionesOrigen
        {
            get => participacionesOrigen; set => SetProperty(ref participacionesOrigen, value);
        }

        public decimal ParticipacionesDestino
        {
            get => participacionesDestino; set => SetProperty(ref participacionesDestino, value);
        }

        public bool EnvioInforme
        {
            get => envioInforme;
            set => SetProperty(ref envioInforme, value);
        }

        public string EnvioInformeStr
        {
            get => envioInformeStr; set => SetProperty(ref envioInformeStr, value);
        }

        public string PeriodicidadOrigen
        {
            get => periodicidadOrigen; set => SetProperty(ref periodicidadOrigen, value);
        }

        public string PeriodicidadDestino
        {
            get => periodicidadDestino; set => SetProperty(ref periodicidadDestino, value);
        }

        public string Formato
        {
            get => formato; set => SetProperty(ref formato, value);
        }

        public bool EnvioCuentas
        {
            get => envioCuentas;
            set => SetProperty(ref envioCuentas, value);
        }

        public string EnvioCuentasStr
        {
            get => envioCuentasStr; set => SetProperty(ref envioCuentasStr, value);
        }

        public string EnvioA
        {
            get => envioA; set => SetProperty(ref envioA, value);
        }

        public string OrdenOrigen
        {
            get => ordenOrigen; set => SetProperty(ref ordenOrigen, value);
        }

        public string SeAplicaOrigen
        {
            get => seAplicaOrigen; set => SetProperty(ref seAplicaOrigen, value);
        }

        public string OrdenDestino
        {
            get => ordenDestino; set => SetProperty(ref ordenDestino, value);
        }
        public string SeAplicaDestino
        {
            get => seAplicaDestino; set => SetProperty(ref seAplicaDestino, value);
        }

        /// <summary>
        /// Mirrors InputParameter.Traspaso.RequierePrecontractual for binding, but the navigation
        /// decision reads the parameter itself.
        /// </summary>
        public bool RequierePrecontractual
        {
            get => requierePrecontractual; set => SetProperty(ref requierePrecontractual, value);
        }

        /// <summary>
        /// Holds an empty string until LoadData copies the transfer's AvisoMifid, which may replace
        /// it with null.
        /// </summary>
        public string AvisoMifid
        {
            get => _avisoMifid;
            set => SetProperty(ref _avisoMifid, value);
        }
    }
}
