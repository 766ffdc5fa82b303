/*
 * Builds the last wizard screen from a signed transfer. Initialize runs the base setup, copies the
 * transfer item's fields into bindable properties through LoadData, and then fetches the order
 * document only for transfers flagged RequierePrecontractual. The fetched response stays in
 * contrato, which LeerDocumentoCommand later opens as a PDF. VerOrdenesCommand leaves the flow by
 * closing the wizard. IsBusy brackets Initialize and the document open, and failures go to
 * HandleTalvotixError, with true during initialization and false from either command.
 */
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Managers;
using TorteZa.Core.Presenters;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Fondos;
using Microsoft.Extensions.Logging;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Exceptions;
using System;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Navigation payload for the final summary; carries no document lists.
    /// </summary>
    public class TraspasarFondoInversionResumenViewModelArgs
    {
        /// <summary>
        /// Sent to ObtenerOrdenDocumentoTraspasoFondo in Initialize to fetch the order document for
        /// this operation.
        /// </summary>
        public Guid IdOperacion { get; set; }
        public string TransactionID { get; set; }
        /// <summary>
        /// Source of every summary field; LoadData reads it, and Initialize reads its
        /// RequierePrecontractual flag to decide whether to fetch.
        /// </summary>
        public TraspasarFondoInversionItemViewModel Traspaso { get; set; }
    }

    /// <summary>
    /// Final screen after signing: shows the transfer summary and, when a pre-contract was
    /// required, lets the customer open the order document.
    /// </summary>
    public class TraspasarFondoInversionResumenViewModel : BaseReturnableWizardViewModel<TraspasarFondoInversionResumenViewModelArgs>
    {
        /// <summary>
        /// Null until Initialize fetches it. It stays null when the transfer needs no pre-contract
        /// or when the fetch throws, because the exception is caught. Its Documento and
        /// NombreDocumento feed the PDF viewer.
        /// </summary>
        private ObtenerOrdenDocumentoTraspasoFondoResponse contrato;
        /// <summary>
        /// Set once in LoadData to the day the screen initialized. Reopening the document later
        /// does not refresh it.
        /// </summary>
        private string fecha;
        public string Fecha
        {
            get { return fecha; }
            set { SetProperty(ref fecha, value); }
        }

        private IMvxAsyncCommand _leerDocumentoCommand;

        public IMvxAsyncCommand LeerDocumentoCommand
        {
            get
            {
                // Created lazily and cached, so the view binds to the same instance on every read
                // of the property.
                _leerDocumentoCommand = _leerDocumentoCommand ?? new MvxAsyncCommand(async () => { await ExecuteLeerDocumentoCommand(); }, () => { return CanExecuteLeerDocumentoCommand(); });
                return _leerDocumentoCommand;
            }
        }

        /// <summary>
        /// Opens the fetched order document in the device PDF viewer. It returns without effect
        /// when nothing was fetched.
        /// </summary>
        private async Task ExecuteLeerDocumentoCommand()
        {
            try
            {
                // Raised before the null check, so even a tap with no document briefly marks the
                // screen busy.
                IsBusy = true;
                // contrato is loaded only when RequierePrecontractual is true, so otherwise this
                // command does nothing.
                if (contrato != null)
                {
                    // Resolved from the IoC container on each tap, not kept in a field.
                    IDocumentManager documentManager = Mvx.IoCProvider.Resolve<IDocumentManager>();
                    // The saved name is the current day in ddMMyyyy followed by the server
                    // document name.
                    await documentManager.OpenPdf(contrato.Documento, DateTime.Now.ToString("ddMMyyyy") + "_" + contrato.NombreDocumento, "Documento traspaso de fondo");
                }
            }
            catch (Exception ex)
            {
                // Uses the same handler as Initialize but with false, the value every command in
                // this class passes.
                await HandleTalvotixError(ex, false);
            }
            finally
            {
                // Runs even when OpenPdf throws, so the busy state is never left on.
                IsBusy = false;
            }
        }

        /// <summary>
        /// Always enabled. A tap before or without a fetched document simply finds contrato null.
        /// </summary>
        private bool CanExecuteLeerDocumentoCommand()
        {
            return true;
        }

        private IMvxAsyncCommand _verOrdenesCommand;

        public IMvxAsyncCommand VerOrdenesCommand
        {
            get
            {
                // Lazily created and cached like LeerDocumentoCommand.
                _verOrdenesCommand = _verOrdenesCommand ?? new MvxAsyncCommand(async () => { await ExecuteVerOrdenesCommand(); }, () => { return CanExecuteVerOrdenesCommand(); });
                return _verOrdenesCommand;
            }
        }

        /// <summary>
        /// Does not touch IsBusy, unlike the document command.
        /// </summary>
        private async Task ExecuteVerOrdenesCommand()
        {
            try
            {
                // Closes the whole wizard with the hint's false argument rather than navigating
                // back one step.
                await _navigationService.ChangePresentation(new CloseWizardPresentationHint(false));
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }

        /// <summary>
        /// Always enabled, so the user can leave even when Initialize reported an error.
        /// </summary>
        private bool CanExecuteVerOrdenesCommand()
        {
            return true;
        }

        /// <summary>
        /// This and the following display properties are filled once in LoadData. Each setter goes
        /// through SetProperty, so bound views are notified of the new value.
        /// </summary>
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

        /// <summary>
        /// Holds display text, "Si" or "No", rather than the bool kept by the pre-contract screen.
        /// </summary>
        private string envioInforme;
        public string EnvioInforme
        {
            get { return envioInforme; }
            set { SetProperty(ref envioInforme, value); }
        }

        /// <summary>
        /// Filled from the item in LoadData together with PeriodicidadDestino.
        /// </summary>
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

        /// <summary>
        /// Display text like EnvioInforme, derived in LoadData from the item's bool.
        /// </summary>
        private string envioCuentas;
        public string EnvioCuentas
        {
            get { return envioCuentas; }
            set { SetProperty(ref envioCuentas, value); }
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

        /// <summary>
        /// Bound copy of the same flag that decides in Initialize whether contrato is fetched.
        /// </summary>
        private bool requierePrecontractual;
        public bool RequierePrecontractual
        {
            get { return requierePrecontractual; }
            set { SetProperty(ref requierePrecontractual, value); }
        }

        /// <summary>
        /// Overridden to true, the same value the pre-contract screen returns.
        /// </summary>
        public override bool UsarAspaParaCancelar => true;

        /// <summary>
        /// Marks the summary as a checkpoint the wizard cannot return past.
        /// </summary>
        protected override bool IsNonReturnableCheckpoint => true;

        public override async Task Initialize()
        {
            // Awaited outside the try, so exceptions from the base setup are not passed to
            // HandleTalvotixError here.
            await base.Initialize();

            try
            {
                // The busy state covers both LoadData and the network call.
                IsBusy = true;
                // Resolved through this view model's localization lookup with the key "Title".
                Title = GetLocalizedText("Title");

                // Runs before the fetch, so the summary fields are already set if
                // ObtenerOrdenDocumentoTraspasoFondo throws.
                LoadData();

                // Dereferences Traspaso without a guard; a null item throws here and is handled
                // with true.
                if (InputParameter.Traspaso.RequierePrecontractual)
                {
                    // Only transfers that required a pre-contract have an order document to fetch.
                    contrato = await Mvx.IoCProvider.Resolve<IFondosManager>().ObtenerOrdenDocumentoTraspasoFondo(InputParameter.IdOperacion);
                }

            }
            catch (Exception ex)
            {
                // Passes true, unlike the commands, which pass false.
                await HandleTalvotixError(ex, true);
            }
            finally
            {
                // Reset whether the fetch succeeded, failed or was skipped.
                IsBusy = false;
            }
        }

        /// <summary>
        /// Synchronous copy of the transfer item into display properties, plus today's date. It
        /// makes no calls to managers.
        /// </summary>
        private void LoadData()
        {
            // Upper-cases and strips dots from the month abbreviation; the exact text depends on
            // the current culture, e.g. a culture whose abbreviation is "mar." turns 05/mar./2024
            // into "05/MAR/2024".
            Fecha = DateTime.Now.ToString("dd/MMM/yyyy").ToUpper().Replace(".", "");

            // Most string and amount fields use ?. so a null item leaves them null instead of
            // throwing.
            CuentaNombre = InputParameter?.Traspaso?.CuentaNombre;
            CuentaNumero = InputParameter?.Traspaso?.CuentaNumero;

            FondoDestinoNombre = InputParameter?.Traspaso?.FondoDestinoNombre;
            FondoDestinoNumero = InputParameter?.Traspaso?.FondoDestinoNumero;

            FondoOrigenNombre = InputParameter?.Traspaso?.FondoOrigenNombre;
            FondoOrigenNumero = InputParameter?.Traspaso?.FondoOrigenNumero;

            ImporteAproximado = InputParameter?.Traspaso?.ImporteAproximado;
            ComisionOrigen = InputParameter?.Traspaso?.ComisionOrigen;
            // Read straight from Traspaso, so this line and the other decimal and bool reads need
            // a non-null item.
            ParticipacionesOrigen = InputParameter.Traspaso.ParticipacionesOrigen;
            OrdenOrigen = InputParameter?.Traspaso?.OrdenOrigen;
            SeAplicaOrigen = InputParameter?.Traspaso?.SeAplicaOrigen;
            ComisionDestino = InputParameter?.Traspaso?.ComisionDestino;
            ParticipacionesDestino = InputParameter.Traspaso.ParticipacionesDestino;
            OrdenDestino = InputParameter?.Traspaso?.OrdenDestino;
            SeAplicaDestino = InputParameter?.Traspaso?.SeAplicaDestino;
            // Fixed literals, not localized text, unlike the pre-contract screen.
            EnvioCuentas = InputParameter.Traspaso.EnvioCuentas ? "Si" : "No";
            EnvioInforme = InputParameter.Traspaso.EnvioInforme ? "Si" : "No";
            // The same value Initialize checks again to decide whether to fetch the order
            // document.
            RequierePrecontractual = InputParameter.Traspaso.RequierePrecontractual;
            // Unlike the pre-contract screen, this one also fills the destination periodicity,
            // format and recipient.
            PeriodicidadOrigen = InputParameter?.Traspaso?.PeriodicidadOrigen;
            PeriodicidadDestino = InputParameter?.Traspaso?.PeriodicidadDestino;
            Formato = InputParameter?.Traspaso?.Formato;
            // Recipient text taken from the item as is. It stays null when the item has none.
            EnvioA = InputParameter?.Traspaso?.EnvioA;
        }
    }
}
