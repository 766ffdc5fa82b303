/*
 * Shows a read-only summary of an edited periodic transfer. Initialize fetches the user's contact
 * data through IUsuarioManager and turns the navigation arguments into display strings, each held
 * in a bindable property. Account numbers are masked with StringToShortOfuscadoCuentaConverter,
 * dates are formatted as text, and the duration is worded from the repetition count or the end
 * date. The only action, FinalizarCommand, navigates to the periodic transfer query screen for the
 * selected IBAN.
 */
using System;
using System.Threading.Tasks;
using MvvmCross.Commands;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Transferencias;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario;
using TorteZa.Core.Converters;
using TorteZa.Core.JaltatixManagers.Usuario;
using MvvmCross.ViewModels;

namespace TorteZa.Core.ViewModels
{
    public class TransferenciasPeriodicasEditarResumenViewModel : BaseReturnableWizardViewModel<TransferenciasPeriodicasEditarResumenViewModelArgs>
    {
        #region Variables globales

        /// <summary>
        /// Backing fields for the display properties; Initialize fills them all once and nothing
        /// else in this class sets them.
        /// </summary>
        string _pais, _Titular, _NombreCuentaOrigen, _CuentaOrigen, _NombreDestino, _CuentaDestino, _ImporteStr, _Concepto,
                _FechaInicio, _Periodicidad, _Duracion, _Finalidad, _fechaHoraOperacion, _FechaOperacion;
        IMvxAsyncCommand _finalizarCommand;

        #endregion

        #region Propiedades

        #region Propiedades Generales

        protected override bool IsNonReturnableCheckpoint
        {
            get { return true; }
        }
        public override bool UsarAspaParaCancelar
        {
            get { return true; }
        }

        #endregion

        #endregion

        #region Constructor
        public TransferenciasPeriodicasEditarResumenViewModel()
        {
        }

        #endregion

        #region Initialization y Close View

        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;

                Title = GetLocalizedText("Title");

                IUsuarioManager _usuarioManager = MvvmCross.Mvx.IoCProvider.Resolve<IUsuarioManager>();
                var datosUsuario = await _usuarioManager.GetDatosUsuario();

                // Joins name and surnames with one space; for example, name A and surnames B C
                // give "A B C".
                Titular = datosUsuario.DatosContacto.Nombre + " " + datosUsuario.DatosContacto.Apellidos;
                Pais = datosUsuario.DatosContacto.Pais;
                NombreCuentaOrigen = InputParameter.NombreCuentaOrigen;

                // Both account numbers go through OfuscarNumero before they are bound; the
                // beneficiary name is shown as received.
                CuentaOrigen = StringToShortOfuscadoCuentaConverter.OfuscarNumero(InputParameter?.Orden?.Ordenante?.NumeroCuenta);
                NombreDestino = InputParameter?.Orden?.Beneficiario?.Nombre;
                CuentaDestino = StringToShortOfuscadoCuentaConverter.OfuscarNumero(InputParameter?.Orden?.Beneficiario?.NumeroCuenta);

                ImporteStr = InputParameter?.Importe.ToString();
                Finalidad = InputParameter?.ConceptoSelector;
                Concepto = InputParameter?.ConceptoUsuario;
                // Formats as day/month/year with a numeric month, then removes any dots and
                // lowercases the result.
                FechaInicio = InputParameter?.Orden?.DatosOperacion?.FechaInicio.ToString("dd/MM/yyyy").Replace(".", "").ToLower();
                Periodicidad = InputParameter?.Orden?.DatosOperacion?.Periodicidad.ToString();
                // Duracion is chosen from NumeroVeces first: 1 gives "1 Vez", 99 gives
                // "Indefinida", and any other positive count, such as 5, gives "5 Veces". Without
                // a positive count, an end date equal to default(DateTime) also gives
                // "Indefinida". Otherwise the text is "Hasta " plus the end date with an
                // abbreviated month name, dots removed and uppercased under invariant rules.
                if (InputParameter?.Orden?.DatosOperacion?.NumeroVeces > 0)
                {
                    if (InputParameter?.Orden?.DatosOperacion?.NumeroVeces == 1)
                    {
                        Duracion = InputParameter?.Orden?.DatosOperacion?.NumeroVeces.ToString() + " Vez";
                    }
                    else if (InputParameter?.Orden?.DatosOperacion?.NumeroVeces == 99)
                    {
                        Duracion = "Indefinida";
                    }
                    else
                    {
                        Duracion = InputParameter?.Orden?.DatosOperacion?.NumeroVeces.ToString() + " Veces";
                    }
                }
                else if (InputParameter?.Orden?.DatosOperacion?.FechaFin == new DateTime())
                {
                    Duracion = "Indefinida";
                }
                else {Duracion = "Hasta " + InputParameter?.Orden?.DatosOperacion?.FechaFin.ToString("dd/MMM/yyyy").Replace(".", "").ToUpperInvariant(); }
                
                // Both timestamp fields use the device's local time at the moment the summary
                // loads; "t" is the current culture's short time pattern.
                FechaHoraOperacion = string.Format(DateTime.Now.ToString("t"));
                
                // Uses the same numeric day/month/year pattern as FechaInicio, but uppercases the
                // result instead of lowercasing it.
                FechaOperacion = DateTime.Now.ToString("dd/MM/yyyy").Replace(".", "").ToUpper();
                
            }
            catch (Exception ex)
            {
                // Errors while loading pass true to HandleTalvotixError, while FinalizarCommand
                // passes false.
                await HandleTalvotixError(ex, true);
            }
            finally
            {
                IsBusy = false;
            }
        }
        #endregion

        #region Propiedades públicas

        public string Pais
        {
            get { return _pais; }
            set { SetProperty(ref _pais, value); }
        }
        public string Titular
        {
            get { return _Titular; }
            set { SetProperty(ref _Titular, value); }
        }
        public string NombreCuentaOrigen
        {
            get { return _NombreCuentaOrigen; }
            set { SetProperty(ref _NombreCuentaOrigen, value); }
        }
        public string CuentaOrigen
        {
            get { return _CuentaOrigen; }
            set { SetProperty(ref _CuentaOrigen, value); }
        }
        public string NombreDestino
        {
            get { return _NombreDestino; }
            set { SetProperty(ref _NombreDestino, value); }
        }
        public string CuentaDestino
        {
            get { return _CuentaDestino; }
            set { SetProperty(ref _CuentaDestino, value); }
        }
        public string ImporteStr
        {
            get { return _ImporteStr; }
            set { SetProperty(ref _ImporteStr, value); }
        }
        public string Concepto
        {
            get { return _Concepto; }
            set { SetProperty(ref _Concepto, value); }
        }
        public string FechaInicio
        {
            get { return _FechaInicio; }
            set { SetProperty(ref _FechaInicio, value); }
        }
        public string Periodicidad
        {
            get { return _Periodicidad; }
            set { SetProperty(ref _Periodicidad, value); }
        }

        public string Duracion
        {
            get { return _Duracion; }
            set { SetProperty(ref _Duracion, value); }
        }
        public string Finalidad
        {
            get { return _Finalidad; }
            set { SetProperty(ref _Finalidad, value); }
        }
        public string FechaHoraOperacion
        {
            get { return _fechaHoraOperacion; }
            set { SetProperty(ref _fechaHoraOperacion, value); }
        }
        public string FechaOperacion
        {
            get { return _FechaOperacion; }
            set { SetProperty(ref _FechaOperacion, value); }
        }

        #endregion

        #region Commands

        public IMvxAsyncCommand FinalizarCommand
        {
            get
            {
                return _finalizarCommand ?? (_finalizarCommand = new MvxAsyncCommand(async () =>
                    {
                        await ExecuteFinalizarCommand();
                    }, () => CanExecuteFinalizarCommand()));
            }
        }

        /// <summary>
        /// Passes only the selected IBAN from the input to the query screen; no manager call is
        /// made here.
        /// </summary>
        async Task ExecuteFinalizarCommand()
        {
            try
            {
                var args = new TransferenciasPeriodicasConsultaViewModelArgs
                {
                    IbanCuentaSeleccionada = InputParameter.IbanCuentaSeleccionada
                };

                await this._navigationService.Navigate<TransferenciasPeriodicasConsultaViewModel, TransferenciasPeriodicasConsultaViewModelArgs>(args); 
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }

        /// <summary>
        /// Always returns true, so FinalizarCommand is enabled even while Initialize is still
        /// running.
        /// </summary>
        bool CanExecuteFinalizarCommand()
        {
            return true;
        }
        #endregion

    }

    #region TransferenciasPeriodicasEditarResumenViewModelArgs

    /// <summary>
    /// Input for the summary step. ConceptoSelector can be set only within this assembly and is
    /// displayed as Finalidad.
    /// </summary>
    public class TransferenciasPeriodicasEditarResumenViewModelArgs : BaseViewModelArgs
    {
        public string IdOrden { get; set; }
        public string NombreCuentaOrigen { get; set; }
        public TransfPeriodicaDto Orden { get; set; }
        public string ConceptoUsuario { get; set; }
        public AmountViewModel Importe { get; set; }
        public string ConceptoSelector { get; internal set; }
        public string IbanCuentaSeleccionada { get; set; }
    }

    #endregion
}
