/*
 * Drives the screen shown before signing, which gates the step to the next screen behind a chain
 * of flags. Initialize copies the operation data from InputParameter into display properties and
 * wires each required document to SeleccionarDocumentoCommand. Opening the precontract PDF sets
 * DocumentoLeido, and opening every required document sets DocumentosRequeridosLeidos; together
 * these enable AceptarCommand. AceptarCommand toggles Aceptado, which alone enables
 * ComprarFondoCommand, and that command navigates to CompraFondoInversionFirmaViewModel. Each
 * flag's setter raises CanExecuteChanged on the next command in the chain, so the view re-queries
 * as the flags change.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Fondos;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Managers;
using TorteZa.Core.Services;
using TorteZa.Core.ViewModels;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.IoC;
using MvvmCross.Localization;
using MvvmCross.ViewModels;

namespace TorteZa.Core.ViewModels
{
    public class CompraFondoInversionPrecontratoViewModel : BaseReturnableWizardViewModel<CompraFondoInversionPrecontratoViewModelArgs>
    {

        /// <summary>
        /// Documents the user must open when the list is visible; each entry's Leido flag feeds
        /// DocumentosRequeridosLeidos.
        /// </summary>
        private IList<DocumentoFondoViewModel> documentosFondosRequeridos;

        /// <summary>
        /// When false, Initialize sets DocumentosRequeridosLeidos to true directly, so the hidden
        /// list never blocks AceptarCommand.
        /// </summary>
        private bool _DocumentosFondosRequeridosVisible;


        private IMvxAsyncCommand<DocumentoFondoViewModel> _SeleccionarDocumentoCommand;

        /// <summary>
        /// Recomputed after each document opens; it is one of the two conditions in
        /// CanExecuteAceptarCommand.
        /// </summary>
        private bool _DocumentosRequeridosLeidos;

        private IMvxAsyncCommand _leerDocumentoCommand;
        /// <summary>
        /// Set only after the precontract PDF opens without throwing; it is the other condition for
        /// AceptarCommand.
        /// </summary>
        private bool documentoLeido;
        private IMvxAsyncCommand _aceptarCommand;
        /// <summary>
        /// Flipped by AceptarCommand and is the sole condition for ComprarFondoCommand.
        /// </summary>
        private bool aceptado;
        private IMvxAsyncCommand _comprarFondoCommand;

        private string importe;


        private string cuenta;


        private string fondo;


        private AmountViewModel comision;


        /// <summary>
        /// Read straight from the input and kept as a decimal, not formatted to text here.
        /// </summary>
        private decimal participaciones;


        /// <summary>
        /// Stays null when the input date is null, as does aplica below.
        /// </summary>
        private string orden;


        private string aplica;

        protected override bool IsNonReturnableCheckpoint => true;
        public override bool UsarAspaParaCancelar => true;

        public CompraFondoInversionPrecontratoViewModel() : base()
        {

        }

        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                // Cleared in the finally block, so the busy state ends even when loading fails.
                IsBusy = true;

                Title = GetLocalizedText("Title");

                // A null account name shows as an empty string instead of null.
                Cuenta = InputParameter.CompraFondo.NombreCuenta ?? string.Empty;
                // Two-line text: the name, then the ISIN on the next line.
                Fondo = InputParameter.CompraFondo.NombreFondo + System.Environment.NewLine + InputParameter.CompraFondo.ISIN;
                // The localized template receives the amount as text produced by its ToString
                // under the current culture.
                Importe = string.Format(GetLocalizedText("ImporteStr"), $"{InputParameter.CompraFondo.Importe}");
                Comision = InputParameter.CompraFondo.Comision;
                Participaciones = InputParameter.CompraFondo.Participaciones;

                if (InputParameter.CompraFondo.Orden != null)
                {
                    // Two-digit day and month, then the four-digit year; "/" in a custom format is
                    // replaced by the current culture's date separator.
                    Orden = InputParameter.CompraFondo.Orden.Value.ToString("dd/MM/yyyy");
                }

                if (InputParameter.CompraFondo.Aplica != null)
                {
                    Aplica = InputParameter.CompraFondo.Aplica.Value.ToString("dd/MM/yyyy");
                }

                DocumentosFondosRequeridos = InputParameter?.DocumentosFondosRequeridos;
                DocumentosFondosRequeridosVisible = InputParameter.DocumentosFondosRequeridosVisible;


                // Giving every document this view model's command lets each item in the view
                // trigger the shared read-tracking logic.
                if (DocumentosFondosRequeridosVisible)
                {
                    foreach (var doc in DocumentosFondosRequeridos)
                    {
                        doc.SeleccionarDocumentoCommand = this.SeleccionarDocumentoCommand;
                    }
                }
                else
                {
                    // With no visible documents the requirement is satisfied up front; otherwise
                    // AceptarCommand could never be enabled.
                    DocumentosRequeridosLeidos = true;
                }

            }
            catch (Exception ex)
            {
                // Initialization failures pass true as the second argument, whereas every command
                // handler below passes false.
                await HandleTalvotixError(ex, true, "Client Operation",
                     "", -1);
            } 
            finally
            {
                IsBusy = false;
            }
        }
        public IList<DocumentoFondoViewModel> DocumentosFondosRequeridos
        {
            get => documentosFondosRequeridos;
            set => SetProperty(ref documentosFondosRequeridos, value);
        }
        public bool DocumentosFondosRequeridosVisible
        {
            get => _DocumentosFondosRequeridosVisible;
            set
            {
                SetProperty(ref _DocumentosFondosRequeridosVisible, value);
                // Re-queries the select command, although its CanExecute currently returns true in
                // every case.
                SeleccionarDocumentoCommand.RaiseCanExecuteChanged();
            }
        }

        public IMvxAsyncCommand<DocumentoFondoViewModel> SeleccionarDocumentoCommand
        {
            get
            {
                // Created lazily and cached, so every document receives the same command instance;
                // the CanExecute lambda ignores its argument.
                return _SeleccionarDocumentoCommand ?? (_SeleccionarDocumentoCommand = new MvxAsyncCommand<DocumentoFondoViewModel>(
                     async (documento) => await ExecuteSeleccionarDocumentoCommand(documento)
                   , (documento) => CanExecuteSeleccionarDocumentoCommand()));
            }
        }

        private async Task ExecuteSeleccionarDocumentoCommand(DocumentoFondoViewModel documento)
        {
            try
            {
                IsBusyDocumento = true;

                // Matches by Nombre, so every entry sharing that name counts as read together.
                foreach (var doc in DocumentosFondosRequeridos)
                    if (doc.Nombre == documento.Nombre)
                        doc.Leido = true;

                // Also marks the instance passed in, even if it is not the same object as any list
                // entry.
                documento.Leido = true;

                var documentManager = Mvx.IoCProvider.Resolve<IDocumentManager>();
                // The file name is Nombre, "_", the current date as ddMMyyyy, then ".pdf"; Leido
                // was set before this call, so a failed open leaves it marked.
                await documentManager.OpenPdf(documento.URL,
                    $"{documento.Nombre}_{DateTime.Now.ToString("ddMMyyyy")}.pdf", documento.Nombre);

                // All over the whole list, so one unopened document keeps the flag false; an empty
                // list yields true.
                DocumentosRequeridosLeidos = DocumentosFondosRequeridos.All(d => d.Leido == true);

            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation",
                        "", -1);
            }
            finally
            {
                IsBusyDocumento = false;
            }
        }

        private bool CanExecuteSeleccionarDocumentoCommand()
        {
            return true;
        }


        public bool DocumentosRequeridosLeidos
        {
            get => _DocumentosRequeridosLeidos;
            set
            {
                SetProperty(ref _DocumentosRequeridosLeidos, value);
                // Changes to either read flag re-evaluate AceptarCommand, because it depends on
                // both.
                AceptarCommand.RaiseCanExecuteChanged();
            }
        }
        public IMvxAsyncCommand LeerDocumentoCommand
        {
            get
            {
                return _leerDocumentoCommand ?? (_leerDocumentoCommand = new MvxAsyncCommand(
                   async () => await ExecuteLeerDocumentoCommand()
                   , () => CanExecuteLeerDocumentoCommand()));
            }
        }

        private async Task ExecuteLeerDocumentoCommand()
        {
            try
            {
                IsBusyDocumento = true;

                var manager = Mvx.IoCProvider.Resolve<IFondosManager>();

                // Fetches the precontract for the current IdOperacion each time the command runs;
                // nothing is cached.
                ObtenerPrecontratoCompraFondoResponse obtenerPrecontratoCompraFondoResponse =
                        await manager.ObtenerPrecontratoCompraFondo(InputParameter.IdOperacion);

                var documentManager = Mvx.IoCProvider.Resolve<IDocumentManager>();
                // The name is the ddMMyyyy date, "_", then NombreDocumento; unlike the other
                // document, no extension is appended here.
                await documentManager.OpenPdf(obtenerPrecontratoCompraFondoResponse.Documento,
                    $"""{DateTime.Now.ToString("ddMMyyyy")}_{obtenerPrecontratoCompraFondoResponse.NombreDocumento}""", "Pre-Contrato");

                // Reached only if both the fetch and the open succeed; an exception skips to the
                // catch and leaves the flag unchanged.
                DocumentoLeido = true;

            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation",
                        "", -1);
            }
            finally
            {
                IsBusyDocumento = false;
            }
        }

        private bool CanExecuteLeerDocumentoCommand()
        {
            return true;
        }

        public bool DocumentoLeido
        {
            get { return documentoLeido; }
            set
            {
                SetProperty(ref documentoLeido, value);
                AceptarCommand.RaiseCanExecuteChanged();
            }
        }
        public IMvxAsyncCommand AceptarCommand
        {
            get
            {
                return _aceptarCommand ?? (_aceptarCommand = new MvxAsyncCommand(
                   async () => await ExecuteAceptarCommand()
                   , () => CanExecuteAceptarCommand()));
            }
        }

        private async Task ExecuteAceptarCommand()
        {
            try
            {
                // Toggles rather than sets, so a second tap withdraws acceptance and disables
                // ComprarFondoCommand again.
                Aceptado = !Aceptado;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation",
                        "", -1);
            }
        }

        private bool CanExecuteAceptarCommand()
        {
            // Both reads are required; DocumentosRequeridosLeidos is already true when the
            // required-documents list is hidden.
            return DocumentoLeido && DocumentosRequeridosLeidos;
        }
        
        public bool Aceptado
        {
            get { return aceptado; }
            set
            {
                SetProperty(ref aceptado, value);
                ComprarFondoCommand.RaiseCanExecuteChanged();
            }
        }
        public IMvxAsyncCommand ComprarFondoCommand
        {
            get
            {
                return _comprarFondoCommand ?? (_comprarFondoCommand = new MvxAsyncCommand(
                   async () => await ExecuteComprarFondoCommand()
                   , () => CanExecuteComprarFondoCommand()));
            }
        }

        private async Task ExecuteComprarFondoCommand()
        {
            try
            {
                IsBusyDocumento = true;

                // Carries IdOperacion, TransactionID, CompraFondo and Flat from this step's input
                // unchanged into the next step.
                var args = new CompraFondoInversionFirmaViewModelArgs()
                {
                   IdOperacion = InputParameter.IdOperacion,
                   TransactionID = InputParameter.TransactionID,
                   CompraFondo = InputParameter.CompraFondo,
                   Flat = InputParameter.Flat
                };

                // Navigation is awaited, so IsBusyDocumento stays true until it returns or throws.
                await _navigationService.Navigate<CompraFondoInversionFirmaViewModel,
                    CompraFondoInversionFirmaViewModelArgs>(args);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation",
                        "", -1);
            }
            finally
            {
                IsBusyDocumento = false;
            }
        }
        private bool CanExecuteComprarFondoCommand()
        {
            // Aceptado can only become true through AceptarCommand, so this inherits that
            // command's document requirements.
            return Aceptado;
        }

        public string Importe
        {
            get { return importe; }
            set { SetProperty(ref importe, value); }
        }
        public string Cuenta
        {
            get { return cuenta; }
            set { SetProperty(ref cuenta, value); }
        }
        public string Fondo
        {
            get { return fondo; }
            set { SetProperty(ref fondo, value); }
        }
        public AmountViewModel Comision
        {
            get { return comision; }
            set { SetProperty(ref comision, value); }
        }
        public decimal Participaciones
        {
            get { return participaciones; }
            set { SetProperty(ref participaciones, value); }
        }
        public string Orden
        {
            get { return orden; }
            set { SetProperty(ref orden, value); }
        }
        public string Aplica
        {
            get { return aplica; }
            set { SetProperty(ref aplica, value); }
        }
    }
}
