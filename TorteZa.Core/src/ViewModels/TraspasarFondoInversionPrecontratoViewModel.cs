/*
 * Drives the pre-contract step of an investment fund transfer wizard. Initialize copies the
 * transfer summary from the input arguments into bindable properties, fetches the pre-contract by
 * operation id from IFondosManager, and gives its own document command to each required fund
 * document. Acceptance is gated in a chain. Opening the pre-contract sets DocumentoLeido, and
 * opening every required document sets DocumentosRequeridosLeidos. Both together enable
 * AceptarCommand, which toggles Aceptado, and Aceptado enables TraspasarFondoCommand, which
 * navigates to the signature step. Each gating flag's setter raises CanExecuteChanged on the next
 * command in the chain so the view refreshes its buttons.
 */
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Managers;
using Microsoft.Extensions.Logging;
using MvvmCross;
using MvvmCross.Base;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Fondos;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Prestamos;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Input for this step. The document list and its visibility flag have internal setters, so
    /// only code in the same assembly can fill them.
    /// </summary>
    public class TraspasarFondoInversionPrecontratoViewModelArgs
    {
        public Guid IdOperacion { get; set; }
        public string TransactionID { get; set; }
        public TraspasarFondoInversionItemViewModel Traspaso { get; set; }
        public IList<DocumentoFondoViewModel> DocumentosFondosRequeridos { get; internal set; }
        public bool DocumentosFondosRequeridosVisible { get; internal set; }
    }

    public class TraspasarFondoInversionPrecontratoViewModel : BaseReturnableWizardViewModel<TraspasarFondoInversionPrecontratoViewModelArgs>
    {
        /// <summary>
        /// Filled in Initialize. It stays null if that fetch throws, and then LeerDocumentoCommand
        /// does nothing, so DocumentoLeido can never become true.
        /// </summary>
        private ObtenerPrecontratoTraspasoFondoResponse contrato;

        private IList<DocumentoFondoViewModel> documentosFondosRequeridos;
        public IList<DocumentoFondoViewModel> DocumentosFondosRequeridos
        {
            get { return documentosFondosRequeridos; }
            set { SetProperty(ref documentosFondosRequeridos, value); }
        }

        private bool _DocumentosFondosRequeridosVisible;

        public bool DocumentosFondosRequeridosVisible
        {
            get { return _DocumentosFondosRequeridosVisible; }
            set
            {
                SetProperty(ref _DocumentosFondosRequeridosVisible, value);
                // Reading SeleccionarDocumentoCommand here also creates the command through its
                // lazy getter if it does not exist yet.
                SeleccionarDocumentoCommand.RaiseCanExecuteChanged();
            }
        }

        private IMvxAsyncCommand<DocumentoFondoViewModel> _SeleccionarDocumentoCommand;

        public IMvxAsyncCommand<DocumentoFondoViewModel> SeleccionarDocumentoCommand
        {
            get
            {
                // Created on first access and cached. Initialize hands this one instance to every
                // required document, so all items share it and pass themselves as the command
                // parameter.
                _SeleccionarDocumentoCommand = _SeleccionarDocumentoCommand ?? new MvxAsyncCommand<DocumentoFondoViewModel>(async (DocumentoFondoViewModel documento) => { await ExecuteSeleccionarDocumentoCommand(documento); }, (DocumentoFondoViewModel documento) => { return CanExecuteSeleccionarDocumentoCommand(); });
                return _SeleccionarDocumentoCommand;
            }
        }

        private async Task ExecuteSeleccionarDocumentoCommand(DocumentoFondoViewModel documento)
        {
            try
            {
                // Busy while the viewer is open; the finally block clears it on both success and
                // failure.
                IsBusy = true;
                IDocumentManager documentManager = Mvx.IoCProvider.Resolve<IDocumentManager>();
                // The file name is Nombre, an underscore, today's date as two-digit day, two-digit
                // month and four-digit year, then ".pdf". For example, a document named "Folleto"
                // becomes "Folleto_" followed by the eight date digits and ".pdf".
                await documentManager.OpenPdf(documento.URL, documento.Nombre + "_" + DateTime.Now.ToString("ddMMyyyy") + ".pdf", documento.Nombre);
                // Matches by Nombre, not by reference. Every list entry with the same name is
                // marked as read, so opening one of several same-named documents marks them all.
                foreach (DocumentoFondoViewModel doc in DocumentosFondosRequeridos)
                {
                    if (doc.Nombre == documento.Nombre)
                    {
                        doc.Leido = true;
                    }
                }
                // Also marks the passed instance itself, which covers a document object that is
                // not in the list.
                documento.Leido = true;
                // Recomputed after the viewer returns; if OpenPdf throws, no flag is set and this
                // line is skipped, so acceptance stays locked. An empty list yields true from All.
                DocumentosRequeridosLeidos = DocumentosFondosRequeridos.All(d => d.Leido);
            }
            catch (Exception ex)
            {
                // A failure leaves the read flags unchanged and reports through
                // HandleTalvotixError with false, whereas Initialize passes true.
                await HandleTalvotixError(ex, false);
            }
            finally
            {
                IsBusy = false;
            }
        }

        private bool CanExecuteSeleccionarDocumentoCommand()
        {
            return true;
        }

        private bool _DocumentosRequeridosLeidos;

        /// <summary>
        /// Becomes true once every required document has been opened, or is set directly in
        /// Initialize when the documents section is hidden. It is one half of the AceptarCommand
        /// condition.
        /// </summary>
        public bool DocumentosRequeridosLeidos
        {
            get { return _DocumentosRequeridosLeidos; }
            set
            {
                SetProperty(ref _DocumentosRequeridosLeidos, value);
                // Makes the accept button re-evaluate DocumentoLeido &&
                // DocumentosRequeridosLeidos.
                AceptarCommand.RaiseCanExecuteChanged();
            }
        }

        private IMvxAsyncCommand _leerDocumentoCommand;

        public IMvxAsyncCommand LeerDocumentoCommand
        {
            get
            {
                _leerDocumentoCommand = _leerDocumentoCommand ?? new MvxAsyncCommand(async () => { await ExecuteLeerDocumentoCommand(); }, () => { return CanExecuteLeerDocumentoCommand(); });
                return _leerDocumentoCommand;
            }
        }

        private async Task ExecuteLeerDocumentoCommand()
        {
            try
            {
                IsBusy = true;
                IDocumentManager documentManager = Mvx.IoCProvider.Resolve<IDocumentManager>();
                // With no loaded pre-contract the command finishes silently and DocumentoLeido
                // stays false.
                if (contrato != null)
                {
                    // This name puts the date first: eight date digits, an underscore, then
                    // NombreDocumento, with no extension appended. That is the reverse order of
                    // the required-document names. The viewer title is the fixed text
                    // "Pre-Contrato".
                    await documentManager.OpenPdf(contrato.Documento, DateTime.Now.ToString("ddMMyyyy") + "_" + contrato.NombreDocumento, "Pre-Contrato");
                    // Set only after OpenPdf returns without throwing, so a failed open does not
                    // count as read.
                    DocumentoLeido = true;
                }
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
            finally
            {
                IsBusy = false;
            }
        }

        private bool CanExecuteLeerDocumentoCommand()
        {
            return true;
        }

        private bool documentoLeido;
        /// <summary>
        /// Nothing in this class resets it to false once it is set.
        /// </summary>
        public bool DocumentoLeido
        {
            get { return documentoLeido; }
            set
            {
                SetProperty(ref documentoLeido, value);
                AceptarCommand.RaiseCanExecuteChanged();
            }
        }

        private IMvxAsyncCommand _aceptarCommand;

        public IMvxAsyncCommand AceptarCommand
        {
            get
            {
                _aceptarCommand = _aceptarCommand ?? new MvxAsyncCommand(async () => { await ExecuteAceptarCommand(); }, () => { return CanExecuteAceptarCommand(); });
                return _aceptarCommand;
            }
        }

        private async Task ExecuteAceptarCommand()
        {
            try
            {
                // Each press flips the value, so a second press withdraws acceptance and disables
                // TraspasarFondoCommand again.
                Aceptado = !Aceptado;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }

        private bool CanExecuteAceptarCommand()
        {
            // Both reads are required. For example, if the pre-contract has been opened but one
            // required document has not, this returns false and the button stays disabled.
            return DocumentoLeido && DocumentosRequeridosLeidos;
        }

        private bool aceptado;
        public bool Aceptado
        {
            get { return aceptado; }
            set
            {
                SetProperty(ref aceptado, value);
                // Keeps the transfer button enabled state in step with acceptance.
                TraspasarFondoCommand.RaiseCanExecuteChanged();
            }
        }


        private IMvxAsyncCommand _traspasarFondoCommand;

        public IMvxAsyncCommand TraspasarFondoCommand
        {
            get
            {
                _traspasarFondoCommand = _traspasarFondoCommand ?? new MvxAsyncCommand(async () => { await ExecuteTraspasarFondoCommand(); }, () => { return CanExecuteTraspasarFondoCommand(); });
                return _traspasarFondoCommand;
            }
        }

        private async Task ExecuteTraspasarFondoCommand()
        {
            try
            {
                // Only the operation id, the transaction id and the transfer item go forward; this
                // step's documents and read flags are not passed to the signature step.
                TraspasarFondoInversionFirmaViewModelArgs args = new TraspasarFondoInversionFirmaViewModelArgs()
                {
                    IdOperacion = InputParameter.IdOperacion,
                    TransactionID = InputParameter.TransactionID,
                    Traspaso = InputParameter.Traspaso
                };
                await _navigationService.Navigate<TraspasarFondoInversionFirmaViewModel, TraspasarFondoInversionFirmaViewModelArgs>(args);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }

        private bool CanExecuteTraspasarFondoCommand()
        {
            // Depends on Aceptado alone; the reading requirements reach this command only through
            // AceptarCommand.
            return Aceptado;
        }

        private string cuentaNombre;
        public string CuentaNombre
        {
            get { return cuentaNombre; }
            set { SetProperty(ref cuentaNombre, value); }
        }

        private string cuentaNumero;
        public string CuentaNumero
        {
            get { return cuentaNumero; }
            set { SetProperty(ref cuentaNumero, value); }
        }

        private string fondoOrigenNombre;
        public string FondoOrigenNombre
        {
            get { return fondoOrigenNombre; }
            set { SetProperty(ref fondoOrigenNombre, value); }
        }

        private string fondoOrigenNumero;
        public string FondoOrigenNumero
        {
            get { return fondoOrigenNumero; }
            set { SetProperty(ref fondoOrigenNumero, value); }
        }

        private string fondoDestinoNombre;
        public string FondoDestinoNombre
        {
            get { return fondoDestinoNombre; }
            set { SetProperty(ref fondoDestinoNombre, value); }
        }

        private string fondoDestinoNumero;
        public string FondoDestinoNumero
        {
            get { return fondoDestinoNumero; }
            set { SetProperty(ref fondoDestinoNumero, value); }
        }

        private string tipoTraspaso;
        public string TipoTraspaso
        {
            get { return tipoTraspaso; }
            set { SetProperty(ref tipoTraspaso, value); }
        }

        private AmountViewModel importeAproximado;
        public AmountViewModel ImporteAproximado
        {
            get { return importeAproximado; }
            set { SetProperty(ref importeAproximado, value); }
        }

        private AmountViewModel comisionOrigen;
        public AmountViewModel ComisionOrigen
        {
            get { return comisionOrigen; }
            set { SetProperty(ref comisionOrigen, value); }
        }

        private AmountViewModel comisionDestino;
        public AmountViewModel ComisionDestino
        {
            get { return comisionDestino; }
            set { SetProperty(ref comisionDestino, value); }
        }

        private decimal participacionesOrigen;
        public decimal ParticipacionesOrigen
        {
            get { return participacionesOrigen; }
            set { SetProperty(ref participacionesOrigen, value); }
        }

        private decimal participacionesDestino;
        public decimal ParticipacionesDestino
        {
            get { return participacionesDestino; }
            set { SetProperty(ref participacionesDestino, value); }
        }

        private bool envioInforme;
        public bool EnvioInforme
        {
            get { return envioInforme; }
            set { SetProperty(ref envioInforme, value); }
        }

        private string envioInformeStr;
        public string EnvioInformeStr
        {
            get { return envioInformeStr; }
            set { SetProperty(ref envioInformeStr, value); }
        }

        private string periodicidadOrigen;
        public string PeriodicidadOrigen
        {
            get { return periodicidadOrigen; }
            set { SetProperty(ref periodicidadOrigen, value); }
        }

        private string periodicidadDestino;
        public string PeriodicidadDestino
        {
            get { return periodicidadDestino; }
            set { SetProperty(ref periodicidadDestino, value); }
        }

        private string formato;
        public string Formato
        {
            get { return formato; }
            set { SetProperty(ref formato, value); }
        }

        private bool envioCuentas;
        public bool EnvioCuentas
        {
            get { return envioCuentas; }
            set { SetProperty(ref envioCuentas, value); }
        }

        private string envioCuentasStr;
        public string EnvioCuentasStr
        {
            get { return envioCuentasStr; }
            set { SetProperty(ref envioCuentasStr, value); }
        }

        private string envioA;
        public string EnvioA
        {
            get { return envioA; }
            set { SetProperty(ref envioA, value); }
        }

        private string ordenOrigen;
        public string OrdenOrigen
        {
            get { return ordenOrigen; }
            set { SetProperty(ref ordenOrigen, value); }
        }

        private string seAplicaOrigen;

        public string SeAplicaOrigen
        {
            get { return seAplicaOrigen; }
            set { SetProperty(ref seAplicaOrigen, value); }
        }

        private string ordenDestino;
        public string OrdenDestino
        {
            get { return ordenDestino; }
            set { SetProperty(ref ordenDestino, value); }
        }

        private string seAplicaDestino;

        public string SeAplicaDestino
        {
            get { return seAplicaDestino; }
            set { SetProperty(ref seAplicaDestino, value); }
        }

        private bool requierePrecontractual;
        public bool RequierePrecontractual
        {
            get { return requierePrecontractual; }
            set { SetProperty(ref requierePrecontractual, value); }
        }

        public override bool UsarAspaParaCancelar => true;

        protected override bool IsNonReturnableCheckpoint => true;

        public override async Task Initialize()
        {
            // The base initialization runs outside the try, so its exceptions do not go through
            // HandleTalvotixError.
            await base.Initialize();

            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");

                // Runs before the remote fetch, so the summary fields are filled even if obtaining
                // the pre-contract fails.
                LoadData();

                // If this throws, control jumps to the catch. The document list, its visibility
                // and DocumentosRequeridosLeidos are then never set, so acceptance stays disabled.
                contrato = await Mvx.IoCProvider.Resolve<IFondosManager>().ObtenerPrecontratoTraspasoFondo(InputParameter.IdOperacion);

                DocumentosFondosRequeridos = InputParameter?.DocumentosFondosRequeridos;
                DocumentosFondosRequeridosVisible = InputParameter.DocumentosFondosRequeridosVisible;

                // When the section is visible the list must be non-null, or the foreach throws
                // into the catch. With an empty list nothing can be opened, so
                // DocumentosRequeridosLeidos stays false.
                if (DocumentosFondosRequeridosVisible)
                {
                    foreach (DocumentoFondoViewModel doc in DocumentosFondosRequeridos)
                    {
                        doc.SeleccionarDocumentoCommand = SeleccionarDocumentoCommand;
                    }
                }
                else
                {
                    // Hidden documents count as read, which leaves the pre-contract as the only
                    // gate on acceptance.
                    DocumentosRequeridosLeidos = true;
                }

            }
            catch (Exception ex)
            {
                // Errors here pass true to HandleTalvotixError, unlike the command handlers, which
                // pass false.
                await HandleTalvotixError(ex, true);
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Copies the display fields from InputParameter.Traspaso. Reference-typed fields use ?.
        /// and become null when the transfer is missing. The decimal and bool fields dereference it
        /// directly and throw on a null transfer, and Initialize catches that.
        /// </summary>
        private void LoadData()
        {
            CuentaNombre = InputParameter?.Traspaso?.CuentaNombre;
            CuentaNumero = InputParameter?.Traspaso?.CuentaNumero;

            FondoDestinoNombre = InputParameter?.Traspaso?.FondoDestinoNombre;
            FondoDestinoNumero = InputParameter?.Traspaso?.FondoDestinoNumero;

            FondoOrigenNombre = InputParameter?.Traspaso?.FondoOrigenNombre;
            FondoOrigenNumero = InputParameter?.Traspaso?.FondoOrigenNumero;

            // Parcial and Total map to localized labels; any other value, including null from a
            // missing transfer, yields null.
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
            // Each boolean is also turned into a display string from the shared "Si" or "No"
            // texts; the same is done for EnvioCuentas below.
            EnvioInformeStr = InputParameter.Traspaso.EnvioInforme ? GetLocalizedSharedText("Si") : GetLocalizedSharedText("No");
            EnvioCuentas = InputParameter.Traspaso.EnvioCuentas;
            EnvioCuentasStr = InputParameter.Traspaso.EnvioCuentas ? GetLocalizedSharedText("Si") : GetLocalizedSharedText("No");
            RequierePrecontractual = InputParameter.Traspaso.RequierePrecontractual;
        }
    }
}
