/*
 * Builds the read-only summary shown after a periodic transfer is created. Initialize copies the
 * order data from InputParameter and the user's contact details into bindable string properties,
 * formatting dates, masking account numbers and turning the duration and payee verification result
 * into display text. Each property raises change notification through SetProperty, so the view
 * updates as Initialize fills it. FinalizarCommand then leaves the wizard for the periodic
 * transfers consultation screen, passing along the selected IBAN. Errors in either step go to
 * HandleTalvotixError, which navigates back only when loading fails.
 */
using TorteZa.Core.JaltatixManagers.Transferencias;
using TorteZa.Core.JaltatixManagers.Usuario;
using TorteZa.Core.Models;
using TorteZa.Core.Services;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario;
using MvvmCross.Base;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using System;
using System.Threading.Tasks;
using Domain = TorteZa.Core.Models;


namespace TorteZa.Core.ViewModels
{
    public class TransferenciasPeriodicasCrearResumenViewModel : BaseReturnableWizardViewModel<TransferenciasPeriodicasCrearResumenViewModelArgs>
    {
        #region [Fields]

        /// <summary>
        /// Each backing field holds display-ready text rather than raw values, because all
        /// formatting happens once in Initialize and the view only binds strings.
        /// </summary>
        private string _NumOperacion;
        private string _Titular;
        private string _NombreCuentaOrigen;
        private string _CuentaOrigen;
        private string _NombreDestino;
        private string _CuentaDestino;
        private string _ImporteStr;
        private string _divisa;
        private string _Concepto;
        private string _finalidad;
        private string _FechaInicio;
        private string _Periodicidad;
        private string _Duracion;
        private string _numReferencia;
        private string _tipoOperacion;
        private string _pais;
        private string _horaOperacion;
        private string _VerificacionTitularidad;
        private string _FechaOperacion;

        /// <summary>
        /// Holds the cached FinalizarCommand instance, which is created the first time the property
        /// is read.
        /// </summary>
        private IMvxAsyncCommand _finalizarCommand;

        #endregion

        #region [Constructors]
        #endregion

        #region [Properties]

        protected override bool IsNonReturnableCheckpoint => true;

        public override bool UsarAspaParaCancelar => true;

        #endregion

        #region [Methods]

        /// <summary>
        /// Any exception while filling the fields is routed to HandleTalvotixError with a retry
        /// button, and IsBusy is cleared in finally, so the spinner never stays on after a failure.
        /// </summary>
        public override async Task Initialize()
        {
            // This call is awaited before the try block, so a failure here skips the error handler
            // and the finally below and leaves IsBusy untouched.
            await base.Initialize();
            try
            {
                IsBusy = true;  //lamamos a la property para que lance el evento de que ha cambiado

                //cargamos el title y el resto de elementos de la pantalla
                Title = GetLocalizedText("Title");

                // The order id fills both NumOperacion here and NumReferencia further down, so the
                // two fields always show the same value.
                NumOperacion = InputParameter?.IdOrden;
                TipoOperacion = GetLocalizedText("Resumen");

                // The user manager is resolved from the MvvmCross IoC container at this point, and
                // the country and the full name, built as first name and surnames joined by one
                // space, come from the returned contact data.
                var datosUsuarioResponse = await MvvmCross.Mvx.IoCProvider.Resolve<IUsuarioManager>().GetDatosUsuario();
                Pais = datosUsuarioResponse.DatosContacto.Pais;
                Titular = $"{datosUsuarioResponse.DatosContacto.Nombre} {datosUsuarioResponse.DatosContacto.Apellidos}";

                NombreCuentaOrigen = this.InputParameter.CuentaCargo.Alias;
                // Both account numbers pass through OfuscarNumero, so the summary shows a
                // shortened masked form rather than the full number.
                CuentaOrigen = Converters.StringToShortOfuscadoCuentaConverter.OfuscarNumero(this.InputParameter?.CuentaCargo?.NumCuenta);

                // The beneficiary's name is preferred, and when it is null the destination
                // account's alias is shown instead.
                NombreDestino = this.InputParameter?.Beneficiario.Nombre != null ? this.InputParameter?.Beneficiario.Nombre : this.InputParameter?.CuentaDestino?.Alias;
                CuentaDestino = Converters.StringToShortOfuscadoCuentaConverter.OfuscarNumero(this.InputParameter?.CuentaDestino?.NumCuenta);
                ImporteStr = this.InputParameter?.Importe.ToString();
                // The currency shown is the destination account's currency code.
                Divisa = this.InputParameter?.CuentaDestino?.CodigoMoneda;
                Finalidad = this.InputParameter?.ConceptoSelector?.Descripcion;
                Concepto = this.InputParameter?.ConceptoUsuario;
                // The start date is formatted as day/month/year, any '.' in the result is removed
                // and the text is lowercased; a null FechaInicio leaves the field null.
                FechaInicio = this.InputParameter?.FechaInicio?.ToString("dd/MM/yyyy").Replace(".", "")?.ToLower();
                Periodicidad = this.InputParameter?.Periodicidad.ToString();

                SetVerificacionVop(this.InputParameter?.ResultVoP);

                // Duration follows a fixed precedence: an indefinite duration is checked first,
                // then a repetition count, then an end date. When none of them applies, Duracion
                // stays null.
                if (this.InputParameter.DuracionIndefinida)
                {
                    Duracion = "Indefinida";
                }
                else if (this.InputParameter.NumeroRepeticiones != null)
                {
                    // This chooses singular or plural, so a count of 1 gives "1 Vez" and a count
                    // of 3 gives "3 Veces".
                    if (this.InputParameter.NumeroRepeticiones.Value == 1)
                    {
                        Duracion = $"{this.InputParameter.NumeroRepeticiones.Value} Vez";
                    }
                    else
                    {
                        Duracion = $"{this.InputParameter.NumeroRepeticiones.Value} Veces";
                    }
                }
                else if (this.InputParameter?.FechaFin != null)
                {
                    if (this.InputParameter.FechaFin != null)
                    {
                        // The end date is shown after the localized "Hasta" text, formatted
                        // day/month/year, with any '.' removed and the text uppercased.
                        Duracion = $"{GetLocalizedText("Hasta")} {this.InputParameter.FechaFin.Value.ToString("dd/MM/yyyy").Replace(".", "").ToUpperInvariant()}";
                    }
                }
                NumReferencia = this.InputParameter?.IdOrden;
                // The time and date come from the device clock at the moment the summary loads,
                // not from the order data.
                HoraOperacion = DateTime.Now.ToString("HH:mm").Replace(".", "").ToLower();
                FechaOperacion = DateTime.Now.ToString("dd/MM/yyyy").Replace(".", "").ToUpper();

            }
            catch (Exception ex)
            {
                // Passing navigateBack: true moves the user away from a summary that failed to
                // load, unlike the FinalizarCommand error path, which stays on the screen.
                await HandleTalvotixError(ex, navigateBack: true, nombreOperacion: "Client Operation", descripcion: "", numero: -1, url: "https://www.banco.example/forms/informacion");
            }
            finally
            {
                IsBusy = false;  //lamamos a la property para que lance el evento de que ha cambiado
            }


        }

        /// <summary>
        /// Maps the payee verification result to a localized label; NOAP, a null response and any
        /// unlisted value all produce "VerificacionNoDisponible".
        /// </summary>
        private void SetVerificacionVop(Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Transferencias.ValidarVopResponse validarVopResponse)
        {
            switch (validarVopResponse?.ResultVOP)
            {
                case Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Transferencias.VerificationOfPayeeResult.MTCH:
                    this.VerificacionTitularidad = GetLocalizedText("CoincidenciaExacta");
                    break;
                case Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Transferencias.VerificationOfPayeeResult.CMTC:
                    this.VerificacionTitularidad = GetLocalizedText("AltaCoincidencia");
                    break;
                case Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Transferencias.VerificationOfPayeeResult.NMTC:
                    this.VerificacionTitularidad = GetLocalizedText("NoHayCoincidencia");
                    break;
                case Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Transferencias.VerificationOfPayeeResult.NOAP:
                    this.VerificacionTitularidad = GetLocalizedText("VerificacionNoDisponible");
                    break;
                default:
                    this.VerificacionTitularidad = GetLocalizedText("VerificacionNoDisponible");
                    break;
            }
        }

        #endregion

        #region [Properties]
        /// <summary>
        /// Every property below stores its value through SetProperty, which raises PropertyChanged
        /// only when the new value differs from the current one.
        /// </summary>
        public string NumOperacion
        {
            get => _NumOperacion;
            set => SetProperty(ref _NumOperacion, value);
        }

        public string Titular
        {
            get => _Titular;
            set => SetProperty(ref _Titular, value);
        }

        public string NombreCuentaOrigen
        {
            get => _NombreCuentaOrigen;
            set => SetProperty(ref _NombreCuentaOrigen, value);
        }

        public string CuentaOrigen
        {
            get => _CuentaOrigen;
            set => SetProperty(ref _CuentaOrigen, value);
        }

        public string NombreDestino
        {
            get => _NombreDestino;
            set => SetProperty(ref _NombreDestino, value);
        }

        public string CuentaDestino
        {
            get => _CuentaDestino;
            set => SetProperty(ref _CuentaDestino, value);
        }

        public string ImporteStr
        {
            get => _ImporteStr;
            set => SetProperty(ref _ImporteStr, value);
        }

        public string Divisa
        {
            get => _divisa;
            set => SetProperty(ref _divisa, value);
        }

        public string Concepto
        {
            get => _Concepto;
            set => SetProperty(ref _Concepto, value);
        }

        public string Finalidad
        {
            get => _finalidad;
            set => SetProperty(ref _finalidad, value);
        }

        public string FechaInicio
        {
            get => _FechaInicio;
            set => SetProperty(ref _FechaInicio, value);
        }

        public string Periodicidad
        {
            get => _Periodicidad;
            set => SetProperty(ref _Periodicidad, value);
        }

        public string Duracion
        {
            get => _Duracion;
            set => SetProperty(ref _Duracion, value);
        }
        public string NumReferencia
        {
            get => _numReferencia;
            set => SetProperty(ref _numReferencia, value);
        }
        public string TipoOperacion
        {
            get => _tipoOperacion;
            set => SetProperty(ref _tipoOperacion, value);
        }
        public string Pais
        {
            get => _pais;
            set => SetProperty(ref _pais, value);
        }
        public string HoraOperacion
        {
            get => _horaOperacion;
            set => SetProperty(ref _horaOperacion, value);
        }
        public string VerificacionTitularidad
        {
            get => _VerificacionTitularidad;
            set => SetProperty(ref _VerificacionTitularidad, value);
        }
        public string FechaOperacion
        {
            get => _FechaOperacion;
            set => SetProperty(ref _FechaOperacion, value);
        }

        /// <summary>
        /// The command is created once and reused, and because CanExecuteFinalizarCommand always
        /// returns true, it is never disabled.
        /// </summary>
        public IMvxAsyncCommand FinalizarCommand => _finalizarCommand ??= new MvxAsyncCommand(async () => await ExecuteFinalizarCommand(), CanExecuteFinalizarCommand);

        private async Task ExecuteFinalizarCommand()
        {
            try
            {
                // Only the selected IBAN is carried over to the periodic transfers consultation
                // screen, and none of the summary data is passed along.
                var args = new TransferenciasPeriodicasConsultaViewModelArgs() { IbanCuentaSeleccionada = this.InputParameter.IbanCuentaSeleccionada };
                await _navigationService.Navigate<TransferenciasPeriodicasConsultaViewModel, TransferenciasPeriodicasConsultaViewModelArgs>(args);
            }
            catch (Exception ex)
            {
                // Passing navigateBack: false keeps the user on the summary when navigation fails.
                await HandleTalvotixError(ex, navigateBack: false, nombreOperacion: "Client Operation", descripcion: "", numero: -1, url: "https://www.banco.example/forms/informacion");
            }
        }

        private bool CanExecuteFinalizarCommand() => true;
        #endregion
    }
}
