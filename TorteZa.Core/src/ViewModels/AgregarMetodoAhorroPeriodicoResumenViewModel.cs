/*
 * Shows a summary of a periodic savings method just added to a goal, then leads back to the goals
 * tab. Initialize fills the display properties from the logged-in user, the goal in the input and
 * the first transfer in NuevaTransferenciaPeriodica. The back navigation and VolverCommand both go
 * to MisFinanzasViewModel with the goals tab selected, instead of stepping back through the
 * wizard.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas.OperacionesMetas;
using TorteZa.Core.Services;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using MvvmCross.ViewModels;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Input for the summary screen; the operation id is a string here, and only the first transfer
    /// in the list is shown.
    /// </summary>
    public class AgregarMetodoAhorroPeriodicoResumenViewModelArgs : BaseViewModelArgs
    {
        public MetaItemViewModel Meta { get; set; }

        public string IdOperacion { get; set; }

        public List<TransferenciaPeriodica> NuevaTransferenciaPeriodica { get; set; }
    }

    public class AgregarMetodoAhorroPeriodicoResumenViewModel : BaseWizardViewModel<AgregarMetodoAhorroPeriodicoResumenViewModelArgs>
    {
        public override bool OcultarToolbarInferior => true;

        /// <summary>
        /// Goes forward to MisFinanzasViewModel with TabMetaSeleccionado set, the same target as
        /// VolverCommand, so the user lands on the goals tab rather than on the signing step.
        /// </summary>
        public override async Task OnBackNavigation()
        {
            try
            {
                var inputParameter = new MisFinanzasViewModelArgs { TabMetaSeleccionado = true };
                await _navigationService.Navigate<MisFinanzasViewModel, MisFinanzasViewModelArgs>(inputParameter);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }

        public AgregarMetodoAhorroPeriodicoResumenViewModel()
        {

        }

        /// <summary>
        /// Any exception while filling the properties goes to HandleTalvotixError, called with its
        /// single-argument form, unlike the commands; IsBusy is cleared in finally.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;

                Title = GetLocalizedText("Title");

                // Null when the input or the list is null or the list is empty.
                var transferenciaPeriodica = InputParameter?.NuevaTransferenciaPeriodica?.FirstOrDefault();

                await Task.Delay(1000);

                Titular = App.Usuario.NombreCompleto;
                // Fixed text, not taken from the localized resources like Title.
                Metodo = "Ahorro periódico";
                CuentaAsociada = transferenciaPeriodica?.CuentaOrigenCcc;
                // Shown as the ToString of the value itself, not as a localized label.
                Periodicidad = transferenciaPeriodica.Periodicidad.Value.ToString();
                // The goal's target amount; ImporteAhorro below is the periodic contribution from
                // the transfer.
                Importe = InputParameter?.Meta?.Importe;
                NombreObjetivo = InputParameter?.Meta?.Nombre;
                NombreCategoria = InputParameter?.Meta?.NombreCategoria;
                // The transfer amount is converted to double and labelled in euros, e.g. Importe
                // 50 becomes AmountViewModel(50.0, "€").
                ImporteAhorro = new AmountViewModel(Convert.ToDouble(transferenciaPeriodica.Importe.Value), "€");
                // Both dates use a two-digit day and month followed by the year, e.g. day 5 of
                // month 3 displays as 05/03/ and then the year.
                FechaObjetivo = InputParameter?.Meta?.FechaObjetivo.ToString("dd/MM/yyyy");
                FechaInicioAportacion = transferenciaPeriodica?.FechaComienzo.Value.ToString("dd/MM/yyyy");
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
            finally
            {
                IsBusy = false;
            }
        }
        private IMvxAsyncCommand _volverCommand;
        /// <summary>
        /// Created once on first access; concurrent runs are refused, so repeated taps cannot stack
        /// navigations.
        /// </summary>
        public IMvxAsyncCommand VolverCommand => _volverCommand ?? (_volverCommand = new MvxAsyncCommand(
            execute: async () =>
            {
                await ExecuteVolverAMetasCommand();
            },
            canExecute: () => CanExecuteVolverAMetasCommand(),
            allowConcurrentExecutions: false
        ));

        async Task ExecuteVolverAMetasCommand()
        {
            try
            {
                var inputParameter = new MisFinanzasViewModelArgs { TabMetaSeleccionado = true };
                await _navigationService.Navigate<MisFinanzasViewModel, MisFinanzasViewModelArgs>(inputParameter);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }

        /// <summary>
        /// Always true, so VolverCommand is never disabled.
        /// </summary>
        bool CanExecuteVolverAMetasCommand()
        {
            return true;
        }

        private string titular;
        public string Titular
        {
            get { return titular; }
            set { SetProperty(ref titular, value); }
        }


        private string metodo;
        public string Metodo
        {
            get { return metodo; }
            set { SetProperty(ref metodo, value); }
        }


        private string cuentaAsociada;
        public string CuentaAsociada
        {
            get { return cuentaAsociada; }
            set { SetProperty(ref cuentaAsociada, value); }
        }



        private string periodicidad;
        public string Periodicidad
        {
            get { return periodicidad; }
            set { SetProperty(ref periodicidad, value); }
        }


        /// <summary>
        /// Holds the goal's target amount.
        /// </summary>
        private AmountViewModel importe;
        public AmountViewModel Importe
        {
            get { return importe; }
            set { SetProperty(ref importe, value); }
        }


        private string nombreObjetivo;
        public string NombreObjetivo
        {
            get { return nombreObjetivo; }
            set { SetProperty(ref nombreObjetivo, value); }
        }



        private string nombreCategoria;
        public string NombreCategoria
        {
            get { return nombreCategoria; }
            set { SetProperty(ref nombreCategoria, value); }
        }


        /// <summary>
        /// Holds the periodic contribution built from the first transfer's Importe.
        /// </summary>
        private AmountViewModel importeAhorro;
        public AmountViewModel ImporteAhorro
        {
            get { return importeAhorro; }
            set { SetProperty(ref importeAhorro, value); }
        }


        private string fechaObjetivo;
        public string FechaObjetivo
        {
            get { return fechaObjetivo; }
            set { SetProperty(ref fechaObjetivo, value); }
        }


        private string fechaInicioAportacion;
        public string FechaInicioAportacion
        {
            get { return fechaInicioAportacion; }
            set { SetProperty(ref fechaInicioAportacion, value); }
        }
    }
}
