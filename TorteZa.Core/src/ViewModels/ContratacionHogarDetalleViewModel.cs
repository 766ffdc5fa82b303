/*
 * Drives the review-and-consent step of contracting home insurance. Initialize formats the
 * policyholder, address, account, payment and date fields from the wizard input for display, and
 * three commands fetch and open contract PDFs. Opening each PDF sets a read flag, and each flag
 * setter re-evaluates the command that depends on it, which forms a chain: all three documents
 * read enables accepting the information, that acceptance enables accepting the general
 * conditions, and both acceptances enable Continuar. Continuar moves to the signing step with the
 * same insurance data, while VerDatosCommand opens a data view with that data at any time.
 */
using System;
using System.Net.Http;
using System.Threading.Tasks;
using TorteZa.Core.Converters;
using TorteZa.Core.JaltatixManagerresponse.Seguros;
using TorteZa.Core.Managers;
using TorteZa.Core.Services;
using MvvmCross;
using MvvmCross.Commands;

namespace TorteZa.Core.ViewModels
{
    public class ContratacionHogarDetalleViewModel : BaseReturnableWizardViewModel<ContratacionHogarDetalleViewModelArgs>
    {
        public ContratacionHogarDetalleViewModel()
        {
        }

        /// <summary>
        /// Each command is created on first access of its property and then cached in its field, so
        /// RaiseCanExecuteChanged reaches the same instance the view is bound to.
        /// </summary>
        private IMvxAsyncCommand _leerInformacionPreviaCommand;
        /// <summary>
        /// Read flags start false and are only ever set to true in this class, so opening a
        /// document a second time leaves them true.
        /// </summary>
        private bool _InformacionPreviaLeida;

        private IMvxAsyncCommand _leerCondicionesParticularesCommand;
        private bool _CondicionesParticularesLeidas;

        private IMvxAsyncCommand _leerDocumentoPrecontractualCommand;
        private bool _PrecontractualLeido;

        private IMvxAsyncCommand _aceptarInformacionCommand;
        /// <summary>
        /// Acceptance flags are toggled rather than set, so they can go back to false.
        /// </summary>
        private bool _InformacionAceptada;

        private IMvxAsyncCommand _aceptarCondicionesGeneralesCommand;
        private bool _CondicionesGeneralesAceptadas;

        private IMvxAsyncCommand _verDatosCommand;
        
        private IMvxAsyncCommand _continuarCommand;
        /// <summary>
        /// Display strings are built once in Initialize and nothing in this class refreshes them
        /// afterwards.
        /// </summary>
        private string _Nombre;
        private string _NIF;
        private string _TipoVia;
        private string _NombreVia;
        private string _NumeroVia;
        private string _CodigoPostal;
        private string _Provincia;
        private string _Poblacion;
        private string _Cuenta;
        private string _FormaPago;
        private string _FechaEfecto;
        private string _FechaOperacion;
        private AmountViewModel _TotalPoliza;
        
        protected override bool IsNonReturnableCheckpoint => true;
        public override bool UsarAspaParaCancelar => true;

        public override async Task Initialize()
        {
            // Base initialization runs outside the try, so the catch below does not handle its
            // failures.
            await base.Initialize();
            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");
                // The name and NIF come from the logged-in user on App.Usuario, not from the
                // wizard input.
                Nombre = App.Usuario.NombreCompleto;
                NIF = App.Usuario.NIF;
                // Each address field is a localized template that receives the value as an
                // argument. If InputParameter or DatosSeguroHogar is null, the ?. chain passes
                // null, which String.Format renders as an empty string.
                TipoVia = String.Format(GetLocalizedText("TipoVia"), InputParameter?.DatosSeguroHogar?.DomicilioTipoViaDescripcion);
                NombreVia = String.Format(GetLocalizedText("NombreVia"), InputParameter?.DatosSeguroHogar?.DomicilioNombreVia);
                // This template receives two arguments: the street number first, then the floor.
                NumeroVia = String.Format(GetLocalizedText("NumeroVia"), InputParameter?.DatosSeguroHogar?.DomicilioNumero, InputParameter?.DatosSeguroHogar?.DomicilioPiso);
                CodigoPostal = String.Format(GetLocalizedText("CodigoPostal"), InputParameter?.DatosSeguroHogar?.DomicilioCodigoPostal);
                Poblacion = String.Format(GetLocalizedText("Poblacion"), InputParameter?.DatosSeguroHogar?.DomicilioPoblacion);
                Provincia = String.Format(GetLocalizedText("Provincia"), InputParameter?.DatosSeguroHogar?.DomicilioProvincia);
                // The account is shown as the masked number, followed by " - " and the account
                // name.
                Cuenta = StringToShortOfuscadoCuentaConverter.OfuscarNumero(InputParameter?.DatosSeguroHogar?.NumeroCuenta) + " - " + InputParameter?.DatosSeguroHogar?.NombreCuenta;
                FormaPago = String.Format(GetLocalizedText("FormaPago"), InputParameter?.DatosSeguroHogar?.FormaPagoSeleccionada.Value.ToString());
                FechaEfecto = String.Format(GetLocalizedText("FechaEfecto"), InputParameter?.DatosSeguroHogar?.FechaEfecto.Value.ToString("dd/MM/yyyy"));
                // The operation date is the device clock at the moment this screen initializes,
                // not the date of any later step.
                FechaOperacion = String.Format(GetLocalizedText("FechaOperacion"), DateTime.Now.ToString("dd/MM/yyyy"));
                TotalPoliza = new AmountViewModel(Convert.ToDouble(InputParameter?.DatosSeguroHogar?.TotalPoliza), "€");

            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, true, "Client Operation", "", -1, "https://www.bank.example/forms/informacion");
            }
            finally
            {
                // IsBusy is cleared in finally, so it also clears after an error was handled.
                IsBusy = false;
            }
        }
        
        public IMvxAsyncCommand LeerInformacionPreviaCommand => _leerInformacionPreviaCommand ?? (_leerInformacionPreviaCommand = new MvxAsyncCommand(
			async () => { await ExecuteLeerInformacionPreviaCommand(); },
			() => { return CanExecuteLeerInformacionPreviaCommand(); }));

        /// <summary>
        /// Fetches master data on every call instead of reusing an earlier result, then opens the
        /// prior-information PDF. IsBusyDocumento tracks document loading separately from IsBusy.
        /// </summary>
        private async Task ExecuteLeerInformacionPreviaCommand()
        {
            try
            {
                IsBusyDocumento = true;
                var result = await Mvx.IoCProvider.Resolve<ISegurosHogarManager>().ObtenerDatosMaestrosSeguroHogar();
                // Returning early when the data or URL is missing leaves InformacionPreviaLeida
                // false, and the finally block still clears IsBusyDocumento.
                if (result == null || result.UrlDocumentoInformacionPreviaContrato == null) return;
                // The file name is the title plus the current date as ddMMyyyy: eight digits, day
                // first, no separators.
                await Mvx.IoCProvider.Resolve<IDocumentManager>().OpenPdf(result.UrlDocumentoInformacionPreviaContrato, "Informacion Previa_" + DateTime.Now.ToString("ddMMyyyy") + ".pdf", "Informacion Previa");
                // The flag is set only after OpenPdf completes without throwing. A failure goes to
                // the catch and leaves the flag unchanged.
                InformacionPreviaLeida = true;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation", "", -1, "https://www.bank.example/forms/informacion");
            }
            finally
            {
                IsBusyDocumento = false;
            }
        }

        private bool CanExecuteLeerInformacionPreviaCommand()
        {
            // The document can be opened at any time, whatever the consent state.
            return true;
        }
        
        public bool InformacionPreviaLeida
        {
            get { return _InformacionPreviaLeida; }
            set
            {
                SetProperty(ref _InformacionPreviaLeida, value);
                // Re-evaluates AceptarInformacionCommand, whose CanExecute needs all three read
                // flags. The other two read-flag setters do the same.
                AceptarInformacionCommand.RaiseCanExecuteChanged();
            }
        }
        public IMvxAsyncCommand LeerCondicionesParticularesCommand => _leerCondicionesParticularesCommand ?? (_leerCondicionesParticularesCommand = new MvxAsyncCommand(
			async () => { await ExecuteLeerCondicionesParticularesCommand(); },
			() => { return CanExecuteLeerCondicionesParticularesCommand(); }));

        /// <summary>
        /// Follows the same flow as the prior-information command, using the particular, general
        /// and special conditions URL from master data.
        /// </summary>
        private async Task ExecuteLeerCondicionesParticularesCommand()
        {
            try
            {
                IsBusyDocumento = true;
                var result = await Mvx.IoCProvider.Resolve<ISegurosHogarManager>().ObtenerDatosMaestrosSeguroHogar();
                // A missing URL leaves CondicionesParticularesLeidas false.
                if (result == null || result.UrlDocumentoDocumentosCondicionesParticularesGeneralesEspeciales == null) return;
                await Mvx.IoCProvider.Resolve<IDocumentManager>().OpenPdf(result.UrlDocumentoDocumentosCondicionesParticularesGeneralesEspeciales, "Condiciones Particulares, generales y especiales_" + DateTime.Now.ToString("ddMMyyyy") + ".pdf", "Condiciones Particulares");
                CondicionesParticularesLeidas = true;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation", "", -1, "https://www.bank.example/forms/informacion");
            }
            finally
            {
                IsBusyDocumento = false;
            }
        }

        private bool CanExecuteLeerCondicionesParticularesCommand()
        {
            return true;
        }
        
        public bool CondicionesParticularesLeidas
        {
            get { return _CondicionesParticularesLeidas; }
            set
            {
                SetProperty(ref _CondicionesParticularesLeidas, value);
                AceptarInformacionCommand.RaiseCanExecuteChanged();
            }
        }
        public IMvxAsyncCommand LeerDocumentoPreContractualCommand => _leerDocumentoPrecontractualCommand ?? (_leerDocumentoPrecontractualCommand = new MvxAsyncCommand(
			async () => { await ExecuteLeerDocumentoPreContractualCommand(); },
			() => { return CanExecuteLeerDocumentoPreContractualCommand(); }));

        /// <summary>
        /// Unlike the other two documents, this one is requested per operation by IdOperacionFirma,
        /// and the response carries the document and its name instead of a master-data URL.
        /// </summary>
        private async Task ExecuteLeerDocumentoPreContractualCommand()
        {
            try
            {
                IsBusyDocumento = true;
                var result = await Mvx.IoCProvider.Resolve<ISegurosHogarManager>().ObtenerPrecontratoSeguroHogar(InputParameter.DatosSeguroHogar.IdOperacionFirma);
                // A rejected response opens nothing and leaves PrecontractualLeido false, with no
                // error shown.
                if (!result.Rejected)
                {
                    // The file name is the document name from the response plus the date in
                    // ddMMyyyy form.
                    await Mvx.IoCProvider.Resolve<IDocumentManager>().OpenPdf(result?.Documento, result?.NombreDocumento + "_" + DateTime.Now.ToString("ddMMyyyy") + ".pdf", result?.NombreDocumento);
                    PrecontractualLeido = true;
                }
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation", "", -1, "https://www.bank.example/forms/informacion");
            }
            finally
            {
                IsBusyDocumento = false;
            }
        }

        private bool CanExecuteLeerDocumentoPreContractualCommand()
        {
            return true;
        }
        
        public bool PrecontractualLeido
        {
            get { return _PrecontractualLeido; }
            set
            {
                SetProperty(ref _PrecontractualLeido, value);
                AceptarInformacionCommand.RaiseCanExecuteChanged();
            }
        }
        public IMvxAsyncCommand AceptarInformacionCommand => _aceptarInformacionCommand ?? (_aceptarInformacionCommand = new MvxAsyncCommand(
			async () => { await ExecuteAceptarInformacionCommand(); },
			() => { return CanExecuteAceptarInformacionCommand(); }));

        /// <summary>
        /// Toggles rather than sets, so a second tap withdraws acceptance. CanExecute still
        /// requires all three documents to be read.
        /// </summary>
        private async Task ExecuteAceptarInformacionCommand()
        {
            try
            {
                InformacionAceptada = !InformacionAceptada;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation", "", -1, "https://www.bank.example/forms/informacion");
            }
        }

        private bool CanExecuteAceptarInformacionCommand()
        {
            // Example: after opening only the two master-data documents, PrecontractualLeido is
            // false, so this returns false and the acceptance toggle stays disabled.
            return PrecontractualLeido && CondicionesParticularesLeidas && InformacionPreviaLeida;
        }
        
        public bool InformacionAceptada
        {
            get { return _InformacionAceptada; }
            set 
            {
                // Both dependants are re-evaluated. Withdrawing this acceptance disables the
                // general-conditions toggle and Continuar, but CondicionesGeneralesAceptadas keeps
                // its current value.
                SetProperty(ref _InformacionAceptada, value);
                AceptarCondicionesGeneralesCommand.RaiseCanExecuteChanged();
                ContinuarCommand.RaiseCanExecuteChanged();
            }
        }
        public IMvxAsyncCommand AceptarCondicionesGeneralesCommand => _aceptarCondicionesGeneralesCommand ?? (_aceptarCondicionesGeneralesCommand = new MvxAsyncCommand(
			async () => { await ExecuteAceptarCondicionesGeneralesCommand(); },
			() => { return CanExecuteAceptarCondicionesGeneralesCommand(); }));

        private async Task ExecuteAceptarCondicionesGeneralesCommand()
        {
            try
            {
                // Toggles, so a second tap withdraws this acceptance and disables Continuar again.
                CondicionesGeneralesAceptadas = !CondicionesGeneralesAceptadas;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation", "", -1, "https://www.bank.example/forms/informacion");
            }
        }

        private bool CanExecuteAceptarCondicionesGeneralesCommand()
        {
            // Depends only on InformacionAceptada. It does not recheck the read flags, which stay
            // true once set.
            return InformacionAceptada;
        }
        
        public bool CondicionesGeneralesAceptadas
        {
            get { return _CondicionesGeneralesAceptadas; }
            set 
            {
                SetProperty(ref _CondicionesGeneralesAceptadas, value);
                ContinuarCommand.RaiseCanExecuteChanged();
            }
        }
        public IMvxAsyncCommand VerDatosCommand => _verDatosCommand ?? (_verDatosCommand = new MvxAsyncCommand(
            async () => { await ExecuteVerDatosCommand(); },
            () => { return CanExecuteVerDatosCommand(); }));

        /// <summary>
        /// Opens the data view with the same insurance data and Flat. It sets no busy flag and is
        /// available whatever the consent state.
        /// </summary>
        private async Task ExecuteVerDatosCommand()
        {
            try
            {
                var inputParameter = new ContratacionHogarVerDatosViewModelArgs()
                {
                    DatosSeguroHogar = InputParameter?.DatosSeguroHogar,
                    Flat = InputParameter?.Flat,
                };
                await _navigationService.Navigate<ContratacionHogarVerDatosViewModel, ContratacionHogarVerDatosViewModelArgs>(inputParameter);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation", "", -1, "https://www.bank.example/forms/informacion");
            }
        }
        private bool CanExecuteVerDatosCommand()
        {
            return true;
        }
        
        public IMvxAsyncCommand ContinuarCommand => _continuarCommand ?? (_continuarCommand = new MvxAsyncCommand(
			async () => { await ExecuteContinuarCommand(); },
			() => { return CanExecuteContinuarCommand(); }));

        /// <summary>
        /// Keeps IsBusy set for the length of the navigation to the signing step, and passes the
        /// insurance data and Flat forward as they are.
        /// </summary>
        private async Task ExecuteContinuarCommand()
        {
            try
            {
                IsBusy = true;
                var inputParameter = new ContratacionHogarFirmaViewModelArgs()
                {
                    DatosSeguroHogar = InputParameter?.DatosSeguroHogar,
                    Flat = InputParameter?.Flat,
                };
                await _navigationService.Navigate<ContratacionHogarFirmaViewModel, ContratacionHogarFirmaViewModelArgs>(inputParameter);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation", "", -1, "https://www.bank.example/forms/informacion");
            }
            finally
            {
                IsBusy = false;
            }
        }

        private bool CanExecuteContinuarCommand()
        {
            // Both flags are checked because CondicionesGeneralesAceptadas can stay true after
            // InformacionAceptada is toggled off. Example: accept the information, accept the
            // conditions, then untoggle the information, and this returns false.
            return CondicionesGeneralesAceptadas && InformacionAceptada;
        }

        /// <summary>
        /// Bound display properties. Each setter goes through SetProperty, which raises change
        /// notification for the view.
        /// </summary>
        public string Nombre
        {
            get { return _Nombre; }
            set { SetProperty(ref _Nombre, value); }
        }

        public string NIF
        {
            get { return _NIF; }
            set { SetProperty(ref _NIF, value); }
        }

        public string TipoVia
        {
            get { return _TipoVia; }
            set { SetProperty(ref _TipoVia, value); }
        }

        public string NombreVia
        {
            get { return _NombreVia; }
            set { SetProperty(ref _NombreVia, value); }
        }

        public string NumeroVia
        {
            get { return _NumeroVia; }
            set { SetProperty(ref _NumeroVia, value); }
        }

        public string CodigoPostal
        {
            get { return _CodigoPostal; }
            set { SetProperty(ref _CodigoPostal, value); }
        }

        public string Provincia
        {
            get { return _Provincia; }
            set { SetProperty(ref _Provincia, value); }
        }

        public string Poblacion
        {
            get { return _Poblacion; }
            set { SetProperty(ref _Poblacion, value); }
        }

        public string Cuenta
        {
            get { return _Cuenta; }
            set { SetProperty(ref _Cuenta, value); }
        }

        public string FormaPago
        {
            get { return _FormaPago; }
            set { SetProperty(ref _FormaPago, value); }
        }

        public string FechaEfecto
        {
            get { return _FechaEfecto; }
            set { SetProperty(ref _FechaEfecto, value); }
        }

        public string FechaOperacion
        {
            get { return _FechaOperacion; }
            set { SetProperty(ref _FechaOperacion, value); }
        }

        public AmountViewModel TotalPoliza
        {
            get { return _TotalPoliza; }
            set { SetProperty(ref _TotalPoliza, value); }
        }
    }
}
