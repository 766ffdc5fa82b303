/*
 * Shows a read-only summary of a newly created periodic savings goal. Initialize copies the
 * account holder's name and the goal fields from InputParameter.Meta into bindable properties,
 * turning both dates into text, and then records an analytics state built from
 * InputParameter.Flat. Both the back action and VolverCommand navigate to MisFinanzasViewModel
 * with the goals tab selected. Navigation failures go to HandleTalvotixError with false as the
 * second argument.
 */
using TorteZa.Core.Services.AdobeAnalyticsService;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{

    public class CrearMetaAhorroPeriodicoResumenViewModel : BaseWizardViewModel<CrearMetaAhorroPeriodicoResumenViewModelArgs>
    {
        /// <summary>
        /// Created on the first read of VolverCommand and reused on every later read.
        /// </summary>
        private IMvxAsyncCommand _volverCommand;
        /// <summary>
        /// Backing fields for the bindable properties below. Initialize writes them only through
        /// the property setters, so SetProperty raises a change notification for each value.
        /// </summary>
        private string titular;
        private string metodo;
        private string cuentaAsociada;
        private string periodicidad;
        private AmountViewModel importe;
        private string nombreObjetivo;
        private string nombreCategoria;
        private AmountViewModel importeAhorro;
        private string fechaObjetivo;
        private string fechaInicioAportacion;

        public override bool OcultarToolbarInferior => true;

        /// <summary>
        /// Sends the back action to MisFinanzasViewModel with TabMetaSeleccionado set, the same
        /// target and error handling as ExecuteVolverAMetasCommand.
        /// </summary>
        public override async Task OnBackNavigation()
        {
            try
            {
                var navigationArgs = new MisFinanzasViewModelArgs
                {
                    TabMetaSeleccionado = true
                };

                await _navigationService.Navigate<MisFinanzasViewModel, MisFinanzasViewModelArgs>(navigationArgs);
            }
            catch (System.Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }

        public override async Task Initialize()
        {
            // Base initialisation runs outside the try, so an exception from it never reaches
            // HandleTalvotixError and IsBusy is not reset by the finally block.
            await base.Initialize();
            try
            {
                // IsBusy stays true through the wait and the copying of fields, and the finally
                // block clears it even when a step throws.
                IsBusy = true;
                Title = GetLocalizedText(nameof(Title));
                // Waits one second while busy before any property is filled.
                await Task.Delay(1000);

                // App.Usuario is read without a null check. A missing user throws here, the
                // exception goes to HandleTalvotixError, and the remaining properties stay unset.
                Titular = App.Usuario.NombreCompleto;
                // Each ?. chain yields null when InputParameter or Meta is null, so the matching
                // property is set to null instead of throwing.
                Metodo = InputParameter?.Meta?.Metodo;
                CuentaAsociada = InputParameter?.Meta?.Iban;
                Periodicidad = InputParameter?.Meta?.Periodicidad;
                Importe = InputParameter?.Meta?.Importe;
                NombreObjetivo = InputParameter?.Meta?.Nombre;
                NombreCategoria = InputParameter?.Meta?.NombreCategoria;
                ImporteAhorro = InputParameter?.Meta?.ImporteAhorro;
                // The ?. chain also skips the ToString call, so a null Meta gives a null string.
                // Otherwise the date becomes a two-digit day, a two-digit month and a four-digit
                // year, joined by the current culture's date separator, which '/' stands for in a
                // .NET custom format.
                FechaObjetivo = InputParameter?.Meta?.FechaObjetivo.ToString("dd/MM/yyyy");
                FechaInicioAportacion = InputParameter?.Meta?.FechaInicio.ToString("dd/MM/yyyy");

                // Analytics are recorded only after every property is set. If an earlier step
                // throws, this call is skipped.
                RegistrarVolverAdobe();

            }
            catch (System.Exception ex)
            {
                // Uses the one-argument overload, while the navigation handlers pass false.
                await HandleTalvotixError(ex);
            }
            finally
            {
                IsBusy = false;
            }
        }

        #region command
        public IMvxAsyncCommand VolverCommand
        {
            get
            {
                // ??= builds the command once and returns that same instance afterwards, so every
                // binding shares one command object.
                return _volverCommand ??= new MvxAsyncCommand(async () =>
                {
                    await ExecuteVolverAMetasCommand();

                }, () =>
                {
                    return CanExecuteVolverAMetasCommand();
                });
            }
        }

        private async Task ExecuteVolverAMetasCommand()
        {
            try
            {
                var navigationArgs = new MisFinanzasViewModelArgs
                {
                    TabMetaSeleccionado = true
                };

                await _navigationService.Navigate<MisFinanzasViewModel, MisFinanzasViewModelArgs>(navigationArgs);
            }
            catch (System.Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }

        }

        /// <summary>
        /// Always true, so the command is never disabled.
        /// </summary>
        private bool CanExecuteVolverAMetasCommand()
        {
            return true;
        }

        #endregion

        #region Propiedades

        public string Titular
        {
            get
            {
                return titular;
            }
            set
            {
                SetProperty(ref titular, value);
            }
        }

        public string Metodo
        {
            get
            {
                return metodo;
            }
            set
            {
                SetProperty(ref metodo, value);
            }
        }

        public string CuentaAsociada
        {
            get
            {
                return cuentaAsociada;
            }
            set
            {
                SetProperty(ref cuentaAsociada, value);
            }
        }

        public string Periodicidad
        {
            get
            {
                return periodicidad;
            }
            set
            {
                SetProperty(ref periodicidad, value);
            }
        }

        public AmountViewModel Importe
        {
            get
            {
                return importe;
            }
            set
            {
                SetProperty(ref importe, value);
            }
        }

        public string NombreObjetivo
        {
            get
            {
                return nombreObjetivo;
            }
            set
            {
                SetProperty(ref nombreObjetivo, value);
            }
        }

        public string NombreCategoria
        {
            get
            {
                return nombreCategoria;
            }
            set
            {
                SetProperty(ref nombreCategoria, value);
            }
        }

        public AmountViewModel ImporteAhorro
        {
            get
            {
                return importeAhorro;
            }
            set
            {
                SetProperty(ref importeAhorro, value);
            }
        }
        public string FechaObjetivo
        {
            get
            {
                return fechaObjetivo;
            }
            set
            {
                SetProperty(ref fechaObjetivo, value);
            }
        }

        public string FechaInicioAportacion
        {
            get
            {
                return fechaInicioAportacion;
            }
            set
            {
                SetProperty(ref fechaInicioAportacion, value);
            }
        }


        #endregion


        #region adobe

        /// <summary>
        /// Returns null, so this override supplies no dictionary. The tracked state for this screen
        /// is built in RegistrarVolverAdobe during Initialize.
        /// </summary>
        public override Dictionary<string, string> GenerarDataLayer()
        {
            return null;
        }


        /// <summary>
        /// Builds the summary-step state from fixed subsections, the term "periodico" and fixed
        /// area, product type and process type. Origin, product name, product code, process name
        /// and transaction ID come from InputParameter.Flat, and each is null when InputParameter
        /// or Flat is null.
        /// </summary>
        private void RegistrarVolverAdobe()
        {
            var trackState = new DataLayerBuilder()
                .WithSubsections("mis finanzas", "mis metas", "crear meta", "resumen operacion")
                .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
                .WithProductName(InputParameter?.Flat?.ProductName)
                .WithProcessTerm("periodico")
                .WithProductArea("particulares")
                .WithProductType("cuentas")
                .WithProductCode(InputParameter?.Flat?.ProductCode)
                .WithProcessType("operativa cliente")
                .WithProcessName(InputParameter?.Flat?.ProcessName)
                .WithTransactionID(InputParameter?.Flat?.TransactionId)

                .Build();

            TrackState(trackState);
        }


        #endregion
    }

}
