/*
 * Shows the summary of a dental insurance contract before signing, and allows signing only after a
 * fixed sequence of user actions. Initialize turns the policyholder, address, payment and date
 * data in InputParameter.DatosSeguroDental into localized display strings, and loads the legal
 * conditions text from ISegurosDentalManager. Three read commands each open a PDF and then set a
 * flag. Once all three flags are set, the user can toggle acceptance of the information, which in
 * turn enables toggling the legal conditions. FirmarCommand is enabled only with both accepted; it
 * sends the signing request and moves to ContratacionDentalFirmaViewModel. Each flag setter
 * re-queries the CanExecute of the commands that depend on it, so the buttons follow the state.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Dental;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Dental.Contratacion;
using TorteZa.Core.Converters;
using TorteZa.Core.JaltatixManagers.Seguros.Dental;
using TorteZa.Core.Managers;
using TorteZa.Core.Services;
using MvvmCross;
using MvvmCross.Commands;
using System;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    public class ContratacionDentalDetalleViewModel : BaseReturnableWizardViewModel<ContratacionDentalDetalleViewModelArgs>
    {
        protected override bool IsNonReturnableCheckpoint => true;
        public override bool UsarAspaParaCancelar => true;

        public ContratacionDentalDetalleViewModel()
        {
        }

        /// <summary>
        /// Runs base.Initialize first, then fills every display property while IsBusy is set. Any
        /// exception from formatting or from the master data call goes to HandleTalvotixError, and
        /// the finally block clears IsBusy either way.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;

                Title = GetLocalizedText("Title");
                // Joins the three name parts with single spaces, and a null part becomes empty
                // text. With Apellido2 missing, the result ends in a space; with no Tomador at
                // all, it is just two spaces.
                NombreTomador = $"{InputParameter?.DatosSeguroDental?.Tomador?.Nombre} {InputParameter?.DatosSeguroDental?.Tomador?.Apellido1} {InputParameter?.DatosSeguroDental?.Tomador?.Apellido2}";
                // A null anywhere in the chain counts as false, so the localized Asegurado
                // template receives the No text.
                EsAseguradoTomador = string.Format(GetLocalizedText("Asegurado"),
                   InputParameter?.DatosSeguroDental?.Tomador?.TomadorIgualAsegurado ?? false ? GetLocalizedText("Si") : GetLocalizedText("No"));
                // The birth date is formatted as two-digit day, two-digit month and four-digit
                // year, separated by slashes, before it goes into the template.
                FechaNacimientoTomadorStr = string.Format(GetLocalizedText("FechaNacimiento"), InputParameter?.DatosSeguroDental?.Tomador?.FechaNacimiento.ToString("dd/MM/yyyy"));
                CodigoPostalTomador = string.Format(GetLocalizedText("CodigoPostal"), InputParameter?.DatosSeguroDental?.Tomador?.CodigoPostal);
                // The identification number comes from App.Usuario rather than from the Tomador
                // data in InputParameter.
                DocumentoIdentificacionTomador = string.Format(GetLocalizedText("NIF"), App.Usuario.NIF);

                // Each address field is wrapped in its own localized template. The postal code in
                // this block is the one on DatosSeguroDental, separate from the Tomador postal
                // code above.
                Tipovia = string.Format(GetLocalizedText("TipoVia"), InputParameter?.DatosSeguroDental?.TipoVia);
                NombreVia = string.Format(GetLocalizedText("NombreVia"), InputParameter?.DatosSeguroDental?.NombreVia);
                NumeroPiso = string.Format(GetLocalizedText("NumeroPiso"), InputParameter?.DatosSeguroDental?.NumeroPiso);
                CodigoPostal = string.Format(GetLocalizedText("CodigoPostal"), InputParameter?.DatosSeguroDental?.CodigoPostal);
                Provincia = string.Format(GetLocalizedText("Provincia"), InputParameter?.DatosSeguroDental?.Provincia);
                Poblacion = string.Format(GetLocalizedText("Poblacion"), InputParameter?.DatosSeguroDental?.Poblacion);

                // The account number is passed through
                // StringToShortOfuscadoCuentaConverter.OfuscarNumero and then joined to the
                // account name with " - ".
                CuentaCargo = $"{StringToShortOfuscadoCuentaConverter.OfuscarNumero(InputParameter?.DatosSeguroDental?.NumeroCuenta)} - {InputParameter?.DatosSeguroDental?.NombreCuenta}";
                FormaPago = string.Format(GetLocalizedText("FormaPago"), InputParameter?.DatosSeguroDental?.FormaPagoSeleccionada);
                // The operation date is the device's current date at initialization, not a value
                // from the contract data.
                FechaOperacion = string.Format(GetLocalizedText("FechaOperacion"), DateTime.Now.ToString("dd/MM/yyyy"));
                FechaEfecto = string.Format(GetLocalizedText("FechaEfecto"), InputParameter?.DatosSeguroDental?.FechaEfecto.Value.ToString("dd/MM/yyyy"));

                TotalPoliza = new AmountViewModel(Convert.ToDouble(InputParameter?.DatosSeguroDental?.TotalPoliza), "€");

                // Master data is fetched here only for the legal conditions text. The document
                // commands below fetch it again each time they run.
                GetDatosMaestrosSeguroDentalResponse DatosMaestrosSeguroDental = await Mvx.IoCProvider.Resolve<ISegurosDentalManager>().ObtenerDatosMaestros();

                DatosTomador = DatosMaestrosSeguroDental.TextoCondicionesLegalesSeguroDental;
            }
            catch (Exception ex)
            {
                // Only Initialize passes true as the second argument to HandleTalvotixError; the
                // command handlers pass the exception alone.
                await HandleTalvotixError(ex, true);
            }
            finally
            {
                IsBusy = false;
            }
        }

        #region Campos
        string _nombreTomador;
        public string NombreTomador
        {
            get => _nombreTomador;
            set => SetProperty(ref _nombreTomador, value);
        }

        string _esAseguradoTomador;
        public string EsAseguradoTomador
        {
            get => _esAseguradoTomador;
            set => SetProperty(ref _esAseguradoTomador, value);
        }

        string _FechaNacimientoTomadorStr;
        public string FechaNacimientoTomadorStr
        {
            get => _FechaNacimientoTomadorStr;
            set => SetProperty(ref _FechaNacimientoTomadorStr, value);
        }

        string _CodigoPostalTomador;
        public string CodigoPostalTomador
        {
            get => _CodigoPostalTomador;
            set => SetProperty(ref _CodigoPostalTomador, value);
        }

        string _DocumentoIdentificacionTomador;
        public string DocumentoIdentificacionTomador
        {
            get => _DocumentoIdentificacionTomador;
            set => SetProperty(ref _DocumentoIdentificacionTomador, value);
        }

        IMvxAsyncCommand _VerTodosLosDatosCommand;
        /// <summary>
        /// The command is created on first access and then cached, so bindings and every
        /// RaiseCanExecuteChanged call work on the same instance. The other commands in this class
        /// follow the same pattern.
        /// </summary>
        public IMvxAsyncCommand VerTodosLosDatosCommand => _VerTodosLosDatosCommand ?? (_VerTodosLosDatosCommand = new MvxAsyncCommand(async () => await ExecuteVerTodosLosDatosCommand(), () => CanExecuteVerTodosLosDatosCommand()));
        /// <summary>
        /// Ejecuta la vista de todos los datos de los asegurados
        /// </summary>
        /// <returns></returns>
        async Task ExecuteVerTodosLosDatosCommand()
        {
            try
            {
                // Passes the same Flat and DatosSeguroDental on to the insured-persons detail
                // screen.
                ContratacionDentalDatosAseguradosViewModelArgs parameter = new ContratacionDentalDatosAseguradosViewModelArgs
                {
                    Flat = InputParameter?.Flat,
                    DatosSeguroDental = InputParameter?.DatosSeguroDental
                };
                await _navigationService.Navigate<ContratacionDentalDatosAseguradosViewModel, ContratacionDentalDatosAseguradosViewModelArgs>(parameter);
                return;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
                return;
            }
        }
        bool CanExecuteVerTodosLosDatosCommand()
        {
            return true;
        }

        string _Tipovia;

        public string Tipovia
        {
            get => _Tipovia;
            set => SetProperty(ref _Tipovia, value);
        }

        string _NombreVia;

        public string NombreVia
        {
            get => _NombreVia;
            set => SetProperty(ref _NombreVia, value);
        }

        string _NumeroPiso;

        public string NumeroPiso
        {
            get => _NumeroPiso;
            set => SetProperty(ref _NumeroPiso, value);
        }

        string _CodigoPostal;

        public string CodigoPostal
        {
            get => _CodigoPostal;
            set => SetProperty(ref _CodigoPostal, value);
        }

        string _Provincia;

        public string Provincia
        {
            get => _Provincia;
            set => SetProperty(ref _Provincia, value);
        }

        string _Poblacion;

        public string Poblacion
        {
            get => _Poblacion;
            set => SetProperty(ref _Poblacion, value);
        }

        string _CuentaCargo;

        public string CuentaCargo
        {
            get => _CuentaCargo;
            set => SetProperty(ref _CuentaCargo, value);
        }

        string _FormaPago;

        public string FormaPago
        {
            get => _FormaPago;
            set => SetProperty(ref _FormaPago, value);
        }

        string _FechaOperacion;

        public string FechaOperacion
        {
            get => _FechaOperacion;
            set => SetProperty(ref _FechaOperacion, value);
        }

        string _FechaEfecto;

        public string FechaEfecto
        {
            get => _FechaEfecto;
            set => SetProperty(ref _FechaEfecto, value);
        }

        AmountViewModel _TotalPoliza;

        public AmountViewModel TotalPoliza
        {
            get => _TotalPoliza;
            set => SetProperty(ref _TotalPoliza, value);
        }

        IMvxAsyncCommand _leerDocumentoPrecontractualCommand;
        public IMvxAsyncCommand LeerDocumentoPreContractualCommand => _leerDocumentoPrecontractualCommand ?? (_leerDocumentoPrecontractualCommand = new MvxAsyncCommand(async () => await ExecuteLeerDocumentoPreContractualCommand(), () => CanExecuteLeerDocumentoPreContractualCommand()));
        /// <summary>
        /// Ejecuta la acción leer documento precontractual.
        /// </summary>
        async Task ExecuteLeerDocumentoPreContractualCommand()
        {
            // Sets IsBusyDocumento rather than IsBusy while the document loads. The finally block
            // clears it even if the request or opening the PDF fails.
            try
            {
                IsBusyDocumento = true;
                // Requests the precontract document for the IdOperacionFirma of this contract.
                GetPrecontratoSeguroDentalResponse response = await Mvx.IoCProvider.Resolve<ISegurosDentalManager>().ObtenerPrecontratoSeguroDental(InputParameter.DatosSeguroDental.IdOperacionFirma);
                // A rejected response leaves PrecontractualLeido unchanged, so the acceptance step
                // stays locked until a later attempt succeeds.
                if (!response.Rejected)
                {
                    // The file name is the document name, an underscore and the current date as
                    // eight digits in ddMMyyyy order. For example, a document named Precontrato
                    // gives Precontrato_ followed by those digits and .pdf.
                    await Mvx.IoCProvider.Resolve<IDocumentManager>().OpenPdf(response?.Documento, $"{response?.NombreDocumento}_{DateTime.Now.ToString("ddMMyyyy")}.pdf", response?.NombreDocumento);
                    // Set only after OpenPdf returns without throwing. Nothing in this class sets
                    // it back to false.
                    PrecontractualLeido = true;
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
        bool CanExecuteLeerDocumentoPreContractualCommand()
        {
            return true;
        }

        bool _PrecontractualLeido;

        /// <summary>
        /// The setter stores the value first and only then re-queries
        /// AceptarInformacionDispuestaCommand, so that command's CanExecute sees the new value. The
        /// other two read flags keep the same order.
        /// </summary>
        public bool PrecontractualLeido
        {
            get => _PrecontractualLeido;
            set
            {
                SetProperty(ref _PrecontractualLeido, value);
                AceptarInformacionDispuestaCommand.RaiseCanExecuteChanged();
            }
        }


        IMvxAsyncCommand _leerInformacionPreviaCommand;
        public IMvxAsyncCommand LeerInformacionPreviaCommand => _leerInformacionPreviaCommand ?? (_leerInformacionPreviaCommand = new MvxAsyncCommand(async () => await ExecuteLeerInformacionPreviaCommand(), () => CanExecuteLeerInformacionPreviaCommand()));
        /// <summary>
        /// Ejecuta la acción leer informacion previa
        /// </summary>
        async Task ExecuteLeerInformacionPreviaCommand()
        {
            try
            {
                IsBusyDocumento = true;

                // Master data is fetched again on each run instead of reusing the result from
                // Initialize. Its URL is passed to OpenPdf as the document.
                GetDatosMaestrosSeguroDentalResponse datosMaestrosSeguroDental = await Mvx.IoCProvider.Resolve<ISegurosDentalManager>().ObtenerDatosMaestros();

                // If the response or its URL is null, nothing opens, no message is shown and
                // InformacionPreviaLeida keeps its previous value.
                if (datosMaestrosSeguroDental != null && datosMaestrosSeguroDental.UrlDocumentoPdfInfoPreviaCelebracionContrato != null)
                {
                    // Uses the fixed file name "Informacion Previa_" plus the current date as
                    // ddMMyyyy.
                    await Mvx.IoCProvider.Resolve<IDocumentManager>().OpenPdf(datosMaestrosSeguroDental.UrlDocumentoPdfInfoPreviaCelebracionContrato, $"Informacion Previa_{DateTime.Now.ToString("ddMMyyyy")}.pdf", "Informacion Previa");
                    InformacionPreviaLeida = true;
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
        bool CanExecuteLeerInformacionPreviaCommand()
        {
            return true;
        }

        bool _InformacionPreviaLeida;

        public bool InformacionPreviaLeida
        {
            get => _InformacionPreviaLeida;
            set
            {
                SetProperty(ref _InformacionPreviaLeida, value);
                AceptarInformacionDispuestaCommand.RaiseCanExecuteChanged();
            }
        }

        IMvxAsyncCommand _leerCondicionesParticularesCommand;
        public IMvxAsyncCommand LeerCondicionesParticularesCommand => _leerCondicionesParticularesCommand ?? (_leerCondicionesParticularesCommand = new MvxAsyncCommand(async () => await ExecuteLeerCondicionesParticularesCommand(), () => CanExecuteLeerCondicionesParticularesCommand()));
        /// <summary>
        /// Ejecuta la acción leer condiciones
        /// </summary>
        async Task ExecuteLeerCondicionesParticularesCommand()
        {
            try
            {
                IsBusyDocumento = true;

                GetDatosMaestrosSeguroDentalResponse datosMaestrosSeguroDental = await Mvx.IoCProvider.Resolve<ISegurosDentalManager>().ObtenerDatosMaestros();

                // Uses the same null check as the previous-information command: without a URL,
                // CondicionesParticularesLeidas is not set and the acceptance step stays locked.
                if (datosMaestrosSeguroDental != null && datosMaestrosSeguroDental.UrlDocumentoPdfCondicionesParticulares != null)
                {
                    await Mvx.IoCProvider.Resolve<IDocumentManager>().OpenPdf(datosMaestrosSeguroDental.UrlDocumentoPdfCondicionesParticulares, $"Condiciones particulares, generales y especiales_{DateTime.Now.ToString("ddMMyyyy")}.pdf", "Condiciones Particulares");
                    CondicionesParticularesLeidas = true;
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
        bool CanExecuteLeerCondicionesParticularesCommand()
        {
            return true;
        }

        bool _CondicionesParticularesLeidas;

        public bool CondicionesParticularesLeidas
        {
            get => _CondicionesParticularesLeidas;
            set
            {
                SetProperty(ref _CondicionesParticularesLeidas, value);
                AceptarInformacionDispuestaCommand.RaiseCanExecuteChanged();
            }
        }

        IMvxAsyncCommand _aceptarInformacionDispuestaCommand;
        public IMvxAsyncCommand AceptarInformacionDispuestaCommand => _aceptarInformacionDispuestaCommand ?? (_aceptarInformacionDispuestaCommand = new MvxAsyncCommand(async () => await ExecuteAceptarInformacionDispuestaCommand(), () => CanExecuteAceptarInformacionDispuestaCommand()));
        /// <summary>
        /// Ejecuta la acción aceptar la información dispuesta
        /// </summary>
        async Task ExecuteAceptarInformacionDispuestaCommand()
        {
            try
            {
                // Toggles rather than sets, so a second tap withdraws acceptance. The setter then
                // also clears CondicionesLegalesAceptadas.
                InformacionDispuestaAceptadas = !InformacionDispuestaAceptadas;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        bool CanExecuteAceptarInformacionDispuestaCommand()
        {
            // All three documents must have been opened. For example, with the precontract and the
            // previous information read but not the conditions, this returns false.
            return InformacionPreviaLeida && PrecontractualLeido && CondicionesParticularesLeidas;
        }

        bool _InformacionDispuestaAceptadas;

        public bool InformacionDispuestaAceptadas
        {
            get => _InformacionDispuestaAceptadas;
            set
            {
                SetProperty(ref _InformacionDispuestaAceptadas, value);
                // Withdrawing acceptance of the information also withdraws the legal conditions.
                // This way, re-accepting the information never finds the legal conditions already
                // ticked.
                if (!value)
                {
                    CondicionesLegalesAceptadas = false;
                }
                // Both dependent commands are refreshed on every change, because this flag feeds
                // the CanExecute of AceptarCondicionesLegalesCommand and of FirmarCommand.
                AceptarCondicionesLegalesCommand.RaiseCanExecuteChanged();
                FirmarCommand.RaiseCanExecuteChanged();
            }
        }

        IMvxAsyncCommand _aceptarCondicionesLegalesCommand;
        public IMvxAsyncCommand AceptarCondicionesLegalesCommand => _aceptarCondicionesLegalesCommand ?? (_aceptarCondicionesLegalesCommand = new MvxAsyncCommand(async () => await ExecuteAceptarCondicionesLegalesCommand(), () => CanExecuteAceptarCondicionesLegalesCommand()));
        /// <summary>
        /// Ejecuta la acción aceptar las condiciones legales.
        /// </summary>
        async Task ExecuteAceptarCondicionesLegalesCommand()
        {
            try
            {
                // Toggles in the same way as the information acceptance. It can only run while
                // InformacionDispuestaAceptadas is true.
                CondicionesLegalesAceptadas = !CondicionesLegalesAceptadas;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        bool CanExecuteAceptarCondicionesLegalesCommand()
        {
            return InformacionDispuestaAceptadas;
        }
        bool _CondicionesLegalesAceptadas;

        public bool CondicionesLegalesAceptadas
        {
            get => _CondicionesLegalesAceptadas;
            set
            {
                SetProperty(ref _CondicionesLegalesAceptadas, value);
                // FirmarCommand is refreshed here and also from the InformacionDispuestaAceptadas
                // setter, because its CanExecute reads both flags.
                FirmarCommand.RaiseCanExecuteChanged();
            }
        }

        /// <summary>
        /// Holds TextoCondicionesLegalesSeguroDental from the master data, set in Initialize.
        /// </summary>
        string _DatosTomador;

        public string DatosTomador
        {
            get => _DatosTomador;
            set => SetProperty(ref _DatosTomador, value);
        }

        IMvxAsyncCommand _FirmarCommand;
        public IMvxAsyncCommand FirmarCommand => _FirmarCommand ?? (_FirmarCommand = new MvxAsyncCommand(async () => await ExecuteFirmarCommand(), () => CanExecuteFirmarCommand()));
        /// <summary>
        /// Ejecuta la acción firmar.
        /// </summary>
        async Task ExecuteFirmarCommand()
        {
            try
            {
                // Signing uses IsBusyDocumento, like the document commands.
                IsBusyDocumento = true;

                var service = Mvx.IoCProvider.Resolve<ISegurosDentalManager>();

                FirmarPrecontratoSeguroDentalRequest request = new FirmarPrecontratoSeguroDentalRequest
                {
                    IdOperacion = InputParameter.DatosSeguroDental.IdOperacionFirma
                };

                // Navigation happens only after the signing call returns. If the call throws,
                // HandleTalvotixError runs and the user stays on this screen.
                await service.FirmarPrecontratoSeguroDental(request);

                await _navigationService.Navigate<ContratacionDentalFirmaViewModel, ContratacionDentalFirmaViewModelArgs>(new ContratacionDentalFirmaViewModelArgs
                {
                    DatosSeguroDental = InputParameter?.DatosSeguroDental
                });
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

        bool CanExecuteFirmarCommand()
        {
            // Requires both acceptances. For example, with the information accepted but the legal
            // conditions not yet toggled, this returns false.
            return InformacionDispuestaAceptadas && CondicionesLegalesAceptadas;
        }

        #endregion

    }

}
