using System.Threading.Tasks;
using TorteZa.Core.Managers;
using TorteZa.Core.Models;
using TorteZa.Core.Models.Jaltatix;
using MvvmCross.Commands;
using MvvmCross.IoC;
using System;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.JaltatixManagers.Prestamos;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Prestamos;
using Microsoft.Extensions.Logging;

namespace TorteZa.Core.ViewModels
{
    public class FirmarAplazarOperacionBaseViewModelArg
    {

    }

    /// <summary>
    /// Vista modelo de la vista base de firma para los aplazamientos de prestamos.
    /// PARAMETROS DE ENTRADA: TViewModelArg que hereda de <see cref="FirmarAplazarOperacionBaseViewModelArg"/>
    /// PARAMETROS DE SALIDA: Ninguno.
    /// INGRESO EN HISTÓRICO DE CLIENTE: No.
    /// </summary>
    public abstract class FirmarAplazarOperacionBaseViewModel<TViewModelArg> : BaseWizardViewModel<TViewModelArg> where TViewModelArg : FirmarAplazarOperacionBaseViewModelArg
    {
        protected readonly IDocumentManager _documentManager;
        protected readonly IAplazarOperacionManager _aplazarOperacionesManager;
        protected readonly IPrestamosIberManager _prestamosManager;

        /// <summary>
        /// Constructor
        /// </summary>
        public FirmarAplazarOperacionBaseViewModel()
        {
            // Dependencies are resolved from the container in the constructor, so they must be
            // registered before any subclass is built.
            _aplazarOperacionesManager = Mvx.IoCProvider.Resolve<IAplazarOperacionManager>();
            _prestamosManager = Mvx.IoCProvider.Resolve<IPrestamosIberManager>();
            _documentManager = Mvx.IoCProvider.Resolve<IDocumentManager>();
        }
        
        
        /// <inheritdoc />
        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;

                // The operation must be started before the terms load: starting it creates Firma,
                // which the sign command's enablement depends on.
                await IniciarOperacion();

                // CARGAMOS LOS DATOS DE LA VISTA PREVIA DE CONTRATACIÓN
                Inicializar(_aplazarOperacionesManager.GetDatosFormalizacionPrestamo());
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, navigateBack: true, "Client Operation", "", -1, "https://www.banco.example/forms/informacion");
            }
            finally
            {
                IsBusy = false;
            }
        }
        // *********************************************************
        // INFORMACIÓN DE LA OPERACIÓN DE SIMULACIÓN
        // *********************************************************

        private string _numeroCuenta;

        /// <summary>
        /// Número de cuenta
        /// </summary>
        public string NumeroCuenta
        {
            get => _numeroCuenta;
            private set => SetProperty(ref _numeroCuenta, value);
        }

        private string _concepto;

        /// <summary>
        /// Concepto
        /// </summary>
        public string Concepto
        {
            get => _concepto;
            private set => SetProperty(ref _concepto, value);
        }

        private string _fechaOperacionOriginal;
        /// <summary>
        /// Fecha operación original
        /// </summary>
        public string FechaOperacionOriginal
        {
            get => _fechaOperacionOriginal;
            private set => SetProperty(ref _fechaOperacionOriginal, value);
        }

        private AmountViewModel _importeOperacion;

        /// <summary>
        /// Importe de la operación
        /// </summary>
        public AmountViewModel ImporteOperacion
        {
            get => _importeOperacion;
            private set => SetProperty(ref _importeOperacion, value);
        }

        private string _plazo;

        /// <summary>
        /// Plazo
        /// </summary>
        public string Plazo
        {
            get => _plazo;
            private set => SetProperty(ref _plazo, value);
        }

        private string _tipoInteres;

        /// <summary>
        /// Tipo de interés
        /// </summary>
        public string TipoInteres
        {
            get => _tipoInteres;
            private set => SetProperty(ref _tipoInteres, value);
        }

        private string _tae;

        /// <summary>
        /// TAE
        /// </summary>
        public string TAE
        {
            get => _tae;
            private set => SetProperty(ref _tae, value);
        }

        private AmountViewModel _cuotaMensual;

        /// <summary>
        /// Cuota mensual
        /// </summary>
        public AmountViewModel CuotaMensual
        {
            get => _cuotaMensual;
            private set => SetProperty(ref _cuotaMensual, value);
        }

        private string _tipoComision;

        /// <summary>
        /// Tipo de comisión
        /// </summary>
        public string TipoComision
        {
            get => _tipoComision;
            private set => SetProperty(ref _tipoComision, value);
        }

        private string _formaPago;

        /// <summary>
        /// Forma de pago
        /// </summary>
        public string FormaPago
        {
            get => _formaPago;
            private set => SetProperty(ref _formaPago, value);
        }

        private string _tipoInteresDemora;

        /// <summary>
        /// Tipo de interés de demora
        /// </summary>
        public string TipoInteresDemora
        {
            get => _tipoInteresDemora;
            private set => SetProperty(ref _tipoInteresDemora, value);
        }

        private string _numeroCuentaAsociada;

        /// <summary>
        /// Número de Cuenta asociada
        /// </summary>
        public string NumeroCuentaAsociada
        {
            get => _numeroCuentaAsociada;
            private set => SetProperty(ref _numeroCuentaAsociada, value);
        }


        private IMvxAsyncCommand _abrirPrecontratoCommand;

        /// <summary>
        /// Descargamos y mostramos el fichero de precontrato relativo a la simulación
        /// </summary>
        public IMvxAsyncCommand AbrirPrecontratoCommand => _abrirPrecontratoCommand ??=
            new MvxAsyncCommand(async () => await ExecuteAbrirPrecontratoCommand(), CanExecuteAbrirPrecontratoCommand);


        private async Task ExecuteAbrirPrecontratoCommand()
        {
            try
            {
                IsBusy = true;
                //Descargamos el precontrato
                var documentacion = await _aplazarOperacionesManager.DescargarInformacionPrecontractual();
                //Abrimos el fichero con la utilidad y función de esta plataforma
                await _documentManager.OpenPdf(documentacion, "pre-contrato-aplazamiento_" + System.DateTime.Now.ToString("ddMMyyyy") + ".pdf", "Información pre-contrato");
                // Registramos la lectura del precontrato en los logs para futuras reclamaciones
                await _prestamosManager.RegistrarPrecontratoLeido(_aplazarOperacionesManager.IdSimulacion, false);
                //Habilitamos el checkbox para que el cliente pueda aceptar el precontrato
                PrecontratoAceptadoEnabled = true;
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e, navigateBack: false, "Client Operation", "", -1, "https://www.banco.example/forms/informacion");
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Determina si el comando puede ejecutarse.
        /// </summary>
        /// <returns><c>true</c> si el comando puede ejecutarse.</returns>
        private bool CanExecuteAbrirPrecontratoCommand()
        {
            return true;
        }
        
        // *********************************************************
        // PRECONTRATO
        // *********************************************************

        private bool _precontratoAceptado;

        /// <summary>
        /// Flag que indica si se ha marcado el checkbox relativo a la aceptación de las condiciones del
        /// precontrato.
        /// </summary>
        public bool PrecontratoAceptado
        {
            get => _precontratoAceptado;
            set
            {
                SetProperty(ref _precontratoAceptado, value);
                // The sign button depends on this flag, so its enablement is re-evaluated on every
                // change.
                FirmarCommand.RaiseCanExecuteChanged();
            }
        }

        private bool _precontratoAceptadoEnabled;

        /// <summary>
        /// Flag que indica si se ha marcado el habilitado el checkbox que indica que se ha marcado el checkbox relativo a la aceptación de las condiciones del
        /// precontrato.
        /// </summary>
        public bool PrecontratoAceptadoEnabled
        {
            get => _precontratoAceptadoEnabled;
            private set => SetProperty(ref _precontratoAceptadoEnabled, value);
        }


        // *********************************************************
        // INFORMACIÓN DE LA FIRMA
        // *********************************************************

        private FirmaIdentidadViewModel _firma;

        /// <summary>
        /// Capa de datos de la firma.
        /// </summary>
        public FirmaIdentidadViewModel Firma
        {
            get => _firma;
            private set
            {
                SetProperty(ref _firma, value);
                // A new Firma changes whether signing is possible, so the command state is
                // refreshed.
                FirmarCommand.RaiseCanExecuteChanged();
            }
        }

        private IMvxAsyncCommand _firmarCommand;


        /// <summary>
        /// Comando de navegación a la pantalla de firma identidad.
        /// </summary>
        public IMvxAsyncCommand FirmarCommand => _firmarCommand ??= new MvxAsyncCommand(
            async () => { await ExecuteFirmarCommand(); }, CanExecuteFirmarCommand);

        private async Task ExecuteFirmarCommand()
        {
            try
            {
                IsBusy = true;

                var operacionFirmaFinalizar = await Firma.Firmar();
                // A null result means no completed signature; it is not treated as an error and
                // nothing is finalized.
                if (operacionFirmaFinalizar != null)
                    await OnFinalizarFirmarOk(operacionFirmaFinalizar);

            }
            catch (FirmaIdentidadException fex)
            {
                _log.LogDebug("Error firmando " + fex.Message);

                // This local variable hides the field of the same name and resolves the manager
                // again from the container.
                var _prestamosManager = Mvx.IoCProvider.Resolve<IPrestamosIberManager>();
                // Firma handles the error path itself, given a callback that finalizes the
                // operation carried by the exception.
                await Firma.OnFinalizarFirmarError(
                    () => _prestamosManager.FinalizarOperacion(fex.OperacionFirmaFinalizar), Title);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, navigateBack: false, "Client Operation", "", -1, "https://www.banco.example/forms/informacion");
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Determina si el comando puede ejecutarse.
        /// </summary>
        /// <returns><c>true</c> si el comando puede ejecutarse.</returns>
        private bool CanExecuteFirmarCommand()
        {
            // Signing needs all three: a Firma instance, its own readiness and the accepted
            // pre-contract.
            return (Firma != null && Firma.CanExecuteFirmar() && PrecontratoAceptado);
        }
        
        /// <summary>
        /// Rellena los campos de información de la pantalla. 
        /// </summary>
        /// <param name="data">La información a mostrar</param>
        private void Inicializar(DatosOperacionAplazamientoPreFirma data)
        {
            NumeroCuenta = data.NumeroCuentaOrigen;
            Concepto = data.Concepto;
            // Month abbreviation follows the current culture, e.g. "05-mar-2024" under Spanish.
            FechaOperacionOriginal = data.FechaOperacion.ToString("dd-MMM-yyyy");
            ImporteOperacion = new AmountViewModel(data.Importe, data.Moneda);
            Plazo = $"{data.PlazoMeses} meses";
            TipoInteres = $"{data.TipoInteres}%";
            TAE = $"{data.TAE}%";
            CuotaMensual = new AmountViewModel(data.CuotaMensual, data.Moneda);
            TipoComision = data.ComisionApertura;
            FormaPago = data.FormaPago;
            TipoInteresDemora = $"{data.InteresDemora}%";
            NumeroCuentaAsociada = data.NumeroCuentaAsociada;
        }
        // *********************************************************
        // COMANDOS
        // *********************************************************

        /// <summary>
        /// Iniciamos la operación de contratación para obtener los datos de firma. 
        /// </summary>
        private async Task IniciarOperacion()
        {
            OperacionFirmaIniciar operacionIniciada =
                await _prestamosManager.IniciarContratacion(_aplazarOperacionesManager.IdSimulacion);

            // A response flagged as an error becomes a backend exception, so Initialize handles it
            // and closes the screen.
            if (operacionIniciada.Error)
                throw new JaltatixBackendException(new ApiGatewayErrorInfo
                {
                    FriendlyMessage = "Error al iniciar la operación",
                    Message = operacionIniciada.Mensaje
                });

            Firma = FirmaIdentidadViewModel.GetInstance(operacionIniciada, GetLocalizedText("BotonFirmar"), GetLocalizedText("TituloFirma"));
            // Firma shares this command, so its button follows the same can-execute rule,
            // including pre-contract acceptance.
            Firma.FirmarCommand = FirmarCommand;

            await Firma.InicializarFirma();
        }

        /// <summary>
        /// Cuando la firma a finalizado correctamente.
        /// </summary>
        /// <param name="operacionFirmaFinalizar">Operación con todos los parámetros informados.</param>
        public async Task OnFinalizarFirmarOk(OperacionFirmaFinalizar operacionFirmaFinalizar)
        {
            try
            {
                var response = await _prestamosManager.FinalizarOperacion(operacionFirmaFinalizar);
                // The result is stored before the subclass hook runs, so the hook can read it from
                // the manager.
                _aplazarOperacionesManager.EstablecerResultadoFirma(response);
                await OnExecuteFirmarCommandCompleted();
            }
            catch (Exception ex)
            {
                // Failing to finalize closes the screen, unlike a failure while signing, which
                // keeps it open.
                await HandleTalvotixError(ex, navigateBack: true, "Client Operation", "", -1, "https://www.banco.example/forms/informacion");
            }
        }

        /// <summary>
        ///     Método asíncrono que se llama cuando el comando Firmar ha sido completado.
        /// </summary>
        protected abstract Task OnExecuteFirmarCommandCompleted();
    }
}
