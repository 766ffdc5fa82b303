using System.Runtime.CompilerServices;
using TorteZa.Core.Converters;
using TorteZa.Core.Services;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas;
using MvvmCross.Commands;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// ViewModel encargado de la vinculación de meta redondeo.
    /// </summary>
    public class CrearMetaAhorroRedondeoDetalleViewModel : BaseWizardViewModel<CrearMetaAhorroRedondeoDetalleViewModelArgs>
    {
        /// <summary>
        /// Comando para accionar el checkbox de check completar.
        /// </summary>
        private IMvxAsyncCommand _aceptarCommand;

        /// <summary>
        /// Comando para continuar a la finalizacion.
        /// </summary>
        private IMvxAsyncCommand _confirmarCommand;

        #region properties
        /// <summary>
        /// Variable que almacena el estado del precontrato.
        /// </summary>
        private bool _PrecontratoLeido;

        /// <summary>
        /// Variable que almacena el check completar.
        /// </summary>
        private bool aceptado = false;

        /// <summary>
        /// Titular
        /// </summary>
        private string titular;

        /// <summary>
        /// TarjetasAsociadas
        /// </summary>
        private string _TarjetasAsociadas;

        /// <summary>
        /// MetodoAhorro
        /// </summary>
        private string _MetodoAhorro;

        /// <summary>
        /// Importe
        /// </summary>
        private AmountViewModel importe;

        /// <summary>
        /// NombreObjetivo
        /// </summary>
        private string nombreObjetivo;

        /// <summary>
        /// NombreCategoria
        /// </summary>
        private string nombreCategoria;

        /// <summary>
        /// ImporteAhorro
        /// </summary>
        private AmountViewModel importeAhorro;

        /// <summary>
        /// FechaObjetivo
        /// </summary>
        private string fechaObjetivo;

        /// <summary>
        /// FechaInicioAportacion
        /// </summary>
        private string fechaInicioAportacion;

        /// <summary>
        /// CuentaDestino
        /// </summary>
        private string _CuentaDestino;

        /// <summary>
        /// TipoRedondeo
        /// </summary>
        private string _TipoRedondeo;
        #endregion properties

        public override bool OcultarToolbarInferior => true;
        public CrearMetaAhorroRedondeoDetalleViewModel()
        {

        }

        /// <summary>
        /// Inicializa los datos
        /// </summary>
        /// <returns></returns>
        public async override Task Initialize()
        {
            // Base initialization runs outside the try, so a failure there is not routed to
            // HandleTalvotixError and IsBusyDocumento is never set.
            await base.Initialize();
            try
            {
                // IsBusyDocumento stays true until the finally block, so the busy state clears
                // even when a field below throws halfway.
                IsBusyDocumento = true;
                Title = GetLocalizedText("Title");
                // App.Usuario is read without a null check, so it must already be set by this step
                // of the wizard.
                Titular = App.Usuario.NombreCompleto;
                NombreObjetivo = InputParameter?.Meta?.Nombre;
                NombreCategoria = InputParameter?.Meta?.NombreCategoria;
                Importe = InputParameter?.Meta?.Importe;
                // FechaObjetivo is formatted as day/month/year with the current culture's date
                // separator, for example 05/03/2025. When Meta is null the whole expression yields
                // null.
                FechaObjetivo = InputParameter?.Meta?.FechaObjetivo.ToString("dd/MM/yyyy");
                ImporteAhorro = InputParameter?.Meta?.ImporteAhorro;
                MetodoAhorro = InputParameter?.Meta?.Metodo;
                FechaInicioAportacion = InputParameter?.Meta?.FechaInicio.ToString("dd/MM/yyyy");

                // TarjetasAsociadas is only set when the list has at least one card. With a null
                // or empty list the property keeps its previous value, which is null on a fresh
                // instance.
                if (InputParameter?.TarjetasAsociadas?.Any() == true)
                {
                    var Tarjetas = string.Empty;
                    foreach (var item in InputParameter.TarjetasAsociadas)
                    {
                        // This finds the last card by IndexOf, which returns the first match. With
                        // a duplicate card string, an earlier copy counts as the last one. For
                        // example, ["A","B","A"] gives "A\nB\nA\n", with a trailing newline.
                        if (InputParameter.TarjetasAsociadas.IndexOf(item) == InputParameter.TarjetasAsociadas.Count - 1)
                            Tarjetas += (item);
                        else
                            Tarjetas += (item + '\n');
                    }
                    TarjetasAsociadas = Tarjetas;
                }

                // FirstOrDefault returns null when there are no card round-ups. The next two lines
                // dereference it, so an empty or missing list throws and is handled by the catch
                // below.
                var redondeoTarjeta = InputParameter?.Meta?.MetodosAhorroAsociados?.RedondeosTarjeta?.FirstOrDefault();
                // The destination IBAN is shown in its masked short form, followed by a fixed " -
                // Cuenta Meta" suffix that is not localized.
                CuentaDestino = String.Concat(StringToShortOfuscadoCuentaConverter.OfuscarNumero(redondeoTarjeta.CuentaMetasDestinoIban), " - Cuenta Meta");
                // The localized "MultiplicarRedondeo" text must contain a {0} placeholder, which
                // receives the multiplier factor.
                TipoRedondeo = String.Format(GetLocalizedText("MultiplicarRedondeo"), redondeoTarjeta.FactorMultiplicador);
                // The analytics step is tracked last, so it only fires when every summary field
                // above was filled without an exception.
                CrearMetaResumenOrden();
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
        /// Comando para accionar el check completar.
        /// </summary>
        public IMvxAsyncCommand AceptarCommand => _aceptarCommand ??= new MvxAsyncCommand(
        async () => await ExecuteAceptarCommand(),
        () => CanExecuteAceptarCommand());

        /// <summary>
        /// Define el comportamiento del comando de check completar.
        /// </summary>
        /// <returns>Task.</returns>
        private async Task ExecuteAceptarCommand()
        {
            try
            {
                //Activa/Desactiva el indicador
                Aceptado = !this.Aceptado;
            }
            catch (Exception ex)
            {
                // applyRepeatedErrorLogic is false, so a failed toggle does not count toward the
                // repeated-error handling.
                await HandleTalvotixError(ex, navigateBack: false);
            }
        }

        /// <summary> 
        /// Define si el comando de check completar se puede ejecutar
        /// </summary>
        /// <returns></returns>
        private bool CanExecuteAceptarCommand() => PrecontratoLeido;

        /// <summary> 
        /// Comando para continuar a la firma
        /// </summary>
        public IMvxAsyncCommand ConfirmarCommand => _confirmarCommand ??= new MvxAsyncCommand(
        async () => await ExecuteConfirmarCommand(),
        () => CanExecuteConfirmarCommand());

        /// <summary>
        /// Define el comportamiento del  comando de continuar a la finalizacion.
        /// </summary>
        /// <returns>Task.</returns>
        private async Task ExecuteConfirmarCommand()
        {
            try
            {
                // The same Meta object and card list are passed on to the signature step.
                // IdOperacion is copied from this step's input.
                var args = new CrearMetaAhorroRedondeoFirmaViewModelArgs
                {
                    IdOperacion = InputParameter.IdOperacion,
                    Meta = InputParameter.Meta,
                    TarjetasAsociadas = InputParameter?.TarjetasAsociadas
                };
                // Navigation runs whatever the value of Aceptado, because
                // CanExecuteConfirmarCommand always returns true.
                await _navigationService.Navigate<CrearMetaAhorroRedondeoFirmaViewModel, CrearMetaAhorroRedondeoFirmaViewModelArgs>(args);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, navigateBack: false);
            }
        }

        /// <summary> 
        /// Define si el comando de continuar a la finalizacion se puede ejecutar
        /// </summary>
        /// <returns></returns>
        private bool CanExecuteConfirmarCommand()
        {
            return true;
        }

        /// <summary>
        /// Estado del precontrato.
        /// </summary>
        /// <value>A partir de este momento el estado del precontrato.</value>
        public bool PrecontratoLeido
        {
            set
            {
                SetProperty(ref this._PrecontratoLeido, value);
                // AceptarCommand is re-evaluated on every change, so it enables or disables as
                // soon as the pre-contract is marked read or unread.
                AceptarCommand.RaiseCanExecuteChanged();
            }

            get { return _PrecontratoLeido; }
        }

        /// <summary>
        /// Estado del Check completar.
        /// </summary>
        /// <value>A partir de este momento el estado del check completar.</value>
        public bool Aceptado
        {
            set
            {
                SetProperty(ref this.aceptado, value);
                // ConfirmarCommand is refreshed on every change to Aceptado, even though its
                // condition currently ignores this value.
                ConfirmarCommand.RaiseCanExecuteChanged();
            }

            get { return aceptado; }
        }

        /// <summary>
        /// Obtiene o establece el Titular.
        /// </summary>
        /// <value>Titular.</value>
        public string Titular
        {
            set
            {
                SetProperty(ref this.titular, value);
            }
            get { return titular; }
        }

        /// <summary>
        /// Obtiene o establece las TarjetasAsociadas.
        /// </summary>
        /// <value>_TarjetasAsociadas.</value>
        public string TarjetasAsociadas
        {
            set
            {
                SetProperty(ref this._TarjetasAsociadas, value);
            }
            get { return _TarjetasAsociadas; }
        }

        /// <summary>
        /// Obtiene o establece las MetodoAhorro.
        /// </summary>
        /// <value>_MetodoAhorro.</value>
        public string MetodoAhorro
        {
            set
            {
                SetProperty(ref this._MetodoAhorro, value);
            }
            get { return _MetodoAhorro; }
        }

        /// <summary>
        /// Obtiene o establece el Importe.
        /// </summary>
        /// <value>Importe.</value>
        public AmountViewModel Importe
        {
            set
            {
                SetProperty(ref this.importe, value);
            }
            get { return importe; }
        }

        /// <summary>
        /// Obtiene o establece el NombreObjetivo.
        /// </summary>
        /// <value>NombreObjetivo.</value>
        public string NombreObjetivo
        {
            set
            {
                SetProperty(ref this.nombreObjetivo, value);
            }
            get { return nombreObjetivo; }
        }

        /// <summary>
        /// Obtiene o establece el NombreCategoria.
        /// </summary>
        /// <value>NombreCategoria.</value>
        public string NombreCategoria
        {
            set
            {
                SetProperty(ref this.nombreCategoria, value);
            }
            get { return nombreCategoria; }
        }

        /// <summary>
        /// Obtiene o establece el ImporteAhorro.
        /// </summary>
        /// <value>ImporteAhorro.</value>
        public AmountViewModel ImporteAhorro
        {
            set
            {
                SetProperty(ref this.importeAhorro, value);
            }
            get { return importeAhorro; }
        }

        /// <summary>
        /// Obtiene o establece el FechaObjetivo.
        /// </summary>
        /// <value>FechaObjetivo.</value>
        public string FechaObjetivo
        {
            set
            {
                SetProperty(ref this.fechaObjetivo, value);
            }
            get { return fechaObjetivo; }
        }

        /// <summary>
        /// Obtiene o establece el FechaInicioAportacion.
        /// </summary>
        /// <value>FechaInicioAportacion.</value>
        public string FechaInicioAportacion
        {
            set
            {
                SetProperty(ref this.fechaInicioAportacion, value);
            }
            get { return fechaInicioAportacion; }
        }

        /// <summary>
        /// Obtiene o establece el CuentaDestino.
        /// </summary>
        /// <value>CuentaDestino.</value>
        public string CuentaDestino
        {
            set
            {
                SetProperty(ref this._CuentaDestino, value);
            }
            get { return _CuentaDestino; }
        }

        /// <summary>
        /// Obtiene o establece el TipoRedondeo.
        /// </summary>
        /// <value>TipoRedondeo.</value>
        public string TipoRedondeo
        {
            set
            {
                SetProperty(ref this._TipoRedondeo, value);
            }
            get { return _TipoRedondeo; }
        }

        /// <summary>
        /// DataLayers.
        /// </summary>
        public override Dictionary<string, string> GenerarDataLayer()
        {
            // Returns null, so this step adds no data layer of its own. Tracking goes through
            // TrackState in CrearMetaResumenOrden.
            return null;
        }

        /// <summary>
        /// Resumen de Orden - Firmar y Enviar
        /// Flujo Crear Meta
        /// </summary>
        private void CrearMetaResumenOrden()
        {
            if (InputParameter != null)
            {
                // This is step 8, "resumen orden", of the create-goal flow. It must stay in
                // sequence with step 9 in the signature view model. Flat values may be null and
                // are passed as they are.
                TrackState(new AdobeAnalyticsService.DataLayerBuilder()
                    .WithSubsections("mis finanzas", "mis metas", "crear meta", $"8 resumen orden", "", "")
                    .WithProcessStep("8")
                    .WithProductType("cuentas")
                    .WithProductCode(InputParameter?.Flat?.ProductCode)
                    .WithProcessType("operativa cliente")
                    .WithProductName(InputParameter?.Flat?.ProductName)
                    .WithProcessStatus("en curso")
                    .WithProcessName("crear meta")
                    .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
                    .WithTransactionID(InputParameter?.Flat?.TransactionId)
                    .WithEvent(8, InputParameter?.Flat?.TransactionId)
                    .WithProcessTerm("redondeo")
                    .Build());
            }
        }
    }

    /// <summary>
    /// Args/Modelo de datos para la navegación de vinculación de una tarjeta.
    /// </summary>
    public class CrearMetaAhorroRedondeoFirmaViewModelArgs : BaseViewModelArgs
    {
        /// <summary>
        /// Meta is the goal being created. It is reused for the start request and for the
        /// confirmation screen.
        /// </summary>
        public MetaItemViewModel Meta { get; set; }

        /// <summary>
        /// IdOperacion is the operation identifier carried from the previous step.
        /// </summary>
        public Guid IdOperacion { get; set; }

        /// <summary>
        /// TarjetasAsociadas holds the card labels, one per entry, that are shown in the summary
        /// and on the result screen.
        /// </summary>
        public List<string> TarjetasAsociadas { get; set; }
    }
}
