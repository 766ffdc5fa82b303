/*
 * Shows a read-only summary of a loan-deferral operation and offers two actions on it. Initialize
 * reads the summary synchronously from IAplazarOperacionManager, and Inicializar copies it into
 * bindable properties, turning terms, rates and dates into display strings.
 * AbrirPrecontratoCommand downloads the contract through the same manager and passes the returned
 * data to IDocumentManager, but only while ContratoDisponible is true. FinalizarCommand calls
 * EstablecerNombrePrestamoSegunConcepto on the manager and then
 * OnExecuteFinalizarCommandCompleted, the hook through which derived wizard steps continue.
 */
using System;
using System.Threading.Tasks;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Managers;
using TorteZa.Core.Models;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Prestamos;
using MvvmCross.Commands;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Generic so derived screens can pass their own argument type, which must derive from
    /// ResumenAplazarOperacionBaseViewModelArg.
    /// </summary>
    public class ResumenAplazarOperacionBaseViewModel<TViewModelArg> : BaseWizardViewModel<TViewModelArg>
        where TViewModelArg : ResumenAplazarOperacionBaseViewModelArg
    {
        #region Fields

        /// <summary>
        /// Protected so derived steps can open further documents; in this class it only receives
        /// the downloaded contract in ExecuteAbrirPrecontratoCommand.
        /// </summary>
        protected readonly IDocumentManager _documentManager;
        /// <summary>
        /// Supplies the summary data, the contract download and the naming step run by
        /// FinalizarCommand.
        /// </summary>
        protected readonly IAplazarOperacionManager _aplazarOperacionesManager;

        #endregion

        #region Constructor

        public ResumenAplazarOperacionBaseViewModel(
            IAplazarOperacionManager aplazarOperacionesManager,
            IDocumentManager documentManager)
        {
            _aplazarOperacionesManager = aplazarOperacionesManager;
            _documentManager = documentManager;
        }

        #endregion

        #region Initialize

        /// <summary>
        /// Base initialization runs before the summary is read. A failure while reading or mapping
        /// goes to HandleTalvotixError with true as its second argument, and IsBusy is cleared on
        /// both paths.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                // Raised only after base initialization, so the busy indicator covers just the
                // read and mapping below.
                IsBusy = true;

                // The call is synchronous and its result goes straight to Inicializar, so a null
                // response fails there on the first field access and lands in the catch below.
                var response = _aplazarOperacionesManager.GetDatosAplazamientoResumen();

                Inicializar(response);
            }
            catch (Exception exception)
            {
                await HandleTalvotixError(exception, true, "Client Operation");
            }
            finally
            {
                IsBusy = false;
            }
        }

        #endregion

        #region Properties

        private string _numeroOperacion;

        public string NumeroOperacion
        {
            get => _numeroOperacion;
            private set => SetProperty(ref _numeroOperacion, value);
        }

        /// <summary>
        /// Unlike the other summary fields, this one has a public setter. Its value decides whether
        /// AbrirPrecontratoCommand downloads the contract or shows the not-available alert.
        /// </summary>
        private bool _contratoDisponible;

        public bool ContratoDisponible
        {
            get => _contratoDisponible;
            set => SetProperty(ref _contratoDisponible, value);
        }

        private string _numeroPrestamo;

        public string NumeroPrestamo
        {
            get => _numeroPrestamo;
            private set => SetProperty(ref _numeroPrestamo, value);
        }

        private string _oficina;

        public string Oficina
        {
            get => _oficina;
            private set => SetProperty(ref _oficina, value);
        }

        private string _numeroCuentaAsociada;

        public string NumeroCuentaAsociada
        {
            get => _numeroCuentaAsociada;
            private set => SetProperty(ref _numeroCuentaAsociada, value);
        }

        private AmountViewModel _importeOperacion;

        public AmountViewModel ImporteOperacion
        {
            get => _importeOperacion;
            private set => SetProperty(ref _importeOperacion, value);
        }

        private string _plazo;

        public string Plazo
        {
            get => _plazo;
            private set => SetProperty(ref _plazo, value);
        }

        private string _tipoInteres;

        public string TipoInteres
        {
            get => _tipoInteres;
            private set => SetProperty(ref _tipoInteres, value);
        }

        private string _tae;

        public string TAE
        {
            get => _tae;
            private set => SetProperty(ref _tae, value);
        }

        private AmountViewModel _cuotaMensual;

        public AmountViewModel CuotaMensual
        {
            get => _cuotaMensual;
            private set => SetProperty(ref _cuotaMensual, value);
        }

        private string _fechaPrimeraCuota;

        public string FechaPrimeraCuota
        {
            get => _fechaPrimeraCuota;
            private set => SetProperty(ref _fechaPrimeraCuota, value);
        }

        private string _fechaUltimaCuota;

        public string FechaUltimaCuota
        {
            get => _fechaUltimaCuota;
            private set => SetProperty(ref _fechaUltimaCuota, value);
        }

        private string _nombreUsuario;

        public string NombreUsuario
        {
            get => _nombreUsuario;
            private set => SetProperty(ref _nombreUsuario, value);
        }

        private string _tipoComision;

        public string TipoComision
        {
            get => _tipoComision;
            private set => SetProperty(ref _tipoComision, value);
        }

        private string _formaPago;

        public string FormaPago
        {
            get => _formaPago;
            private set => SetProperty(ref _formaPago, value);
        }

        private string _tipoInteresDemora;

        public string TipoInteresDemora
        {
            get => _tipoInteresDemora;
            private set => SetProperty(ref _tipoInteresDemora, value);
        }

        #endregion

        #region Commands

        private IMvxAsyncCommand _abrirPrecontratoCommand;

        public IMvxAsyncCommand AbrirPrecontratoCommand
        {
            // Created on first access and reused afterwards, so every binding shares one command
            // instance.
            get => _abrirPrecontratoCommand ??= new MvxAsyncCommand(ExecuteAbrirPrecontratoCommand);
        }

        private async Task ExecuteAbrirPrecontratoCommand()
        {
            try
            {
                // On the alert path IsBusy is never raised, though the finally still clears it.
                if (ContratoDisponible)
                {
                    IsBusy = true;
                    // The contract is fetched again on every execution; nothing is cached between
                    // taps.
                    var result = await _aplazarOperacionesManager.DescargarInformacionPostContratacion();

                    // The file name embeds the current local date as two-digit day, two-digit
                    // month and four-digit year with no separators, so two downloads on the same
                    // day get the same name.
                    await _documentManager.OpenPdf(result.Data, $"contrato-aplazamiento_{DateTime.Now:ddMMyyyy}.pdf", "Información contractual");
                }
                else
                {
                    await _navigationService.ShowAlertDialogAsync(GetLocalizedText("ContratoNoDisponibleDescripcion"),
                        GetLocalizedText("ContratoNoDisponibleTitulo"), GetLocalizedSharedText("Ok"));
                }
            }
            catch (Exception exception)
            {
                // Passes false here, where Initialize passes true.
                await HandleTalvotixError(exception, false, "Client Operation");
            }
            finally
            {
                IsBusy = false;
            }
        }

        #endregion

        #region Finalizar Command

        private IMvxAsyncCommand _finalizarCommand;

        public IMvxAsyncCommand FinalizarCommand
        {
            // CanExecuteFinalizarCommand always returns true, so this class never disables the
            // command.
            get => _finalizarCommand ??= new MvxAsyncCommand(ExecuteFinalizarCommand, CanExecuteFinalizarCommand);
        }

        private async Task ExecuteFinalizarCommand()
        {
            try
            {
                try
                {
                    // Awaited before the hook, so whatever this manager call does finishes first.
                    // The empty catch discards any exception it raises, and the hook still runs.
                    await _aplazarOperacionesManager.EstablecerNombrePrestamoSegunConcepto();
                }
                catch
                {
                }

                // Only failures from the completion hook reach HandleTalvotixError, here with
                // false as its second argument.
                await OnExecuteFinalizarCommandCompleted();
            }
            catch (Exception exception)
            {
                await HandleTalvotixError(exception, false, "Client Operation");
            }
        }

        private bool CanExecuteFinalizarCommand()
        {
            return true;
        }

        /// <summary>
        /// Empty by default, so finishing does nothing further unless a derived step overrides it.
        /// The base version has no await and completes at once.
        /// </summary>
        protected virtual async Task OnExecuteFinalizarCommandCompleted()
        {
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Copies one response into every summary property. Each assignment goes through
        /// SetProperty, so bound views are notified field by field.
        /// </summary>
        private void Inicializar(DatosOperacionAplazamientoFirmado data)
        {
            NumeroOperacion = data.NumeroOperacion;
            NumeroPrestamo = data.NumeroPrestamo;
            Oficina = data.Oficina;
            NumeroCuentaAsociada = data.NumeroCuentaAsociada;
            ImporteOperacion = new AmountViewModel(data.Importe, data.Moneda);
            // Example: a PlazoMeses of 36 yields "36 meses". The percent fields below append a
            // percent sign to the value as string interpolation formats it.
            Plazo = $"{data.PlazoMeses} meses";
            TipoInteres = $"{data.TipoInteres}%";
            TAE = $"{data.TAE}%";
            CuotaMensual = new AmountViewModel(data.CuotaMensual, data.Moneda);
            // Both dates format with App.Culture explicitly. This gives a two-digit day, that
            // culture's abbreviated month name and a four-digit year, joined by hyphens.
            FechaPrimeraCuota = data.FechaPrimeraCuota.ToString("dd-MMM-yyyy", App.Culture);
            FechaUltimaCuota = data.FechaUltimaCuota.ToString("dd-MMM-yyyy", App.Culture);
            NombreUsuario = data.Usuario;
            TipoComision = data.ComisionApertura;
            FormaPago = data.FormaPago;
            TipoInteresDemora = $"{data.InteresDemora}%";
            // Assigned last. It controls which branch AbrirPrecontratoCommand takes.
            ContratoDisponible = data.ContratoDisponible;
        }

        #endregion
    }
}
