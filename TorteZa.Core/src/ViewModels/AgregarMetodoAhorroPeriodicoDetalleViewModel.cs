/*
 * Shows a read-only summary of a periodic savings method that is about to be added to a goal, then
 * passes the same input on to the signature step. Initialize fills the bindable text and amount
 * properties from the goal and from the first periodic transfer in the arguments. IsBusy stays
 * true while it loads, and any error goes to HandleTalvotixError. ConfirmarCommand copies the
 * unchanged input into signature arguments and navigates to
 * AgregarMetodoAhorroPeriodicoFirmaViewModel, so nothing shown here is edited or sent on.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas.OperacionesMetas;
using MvvmCross.Commands;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Carries the goal, the operation id and the new periodic transfers into this screen, and on
    /// confirm each of these is copied unchanged into the signature arguments.
    /// </summary>
    public class AgregarMetodoAhorroPeriodicoDetalleViewModelArgs : BaseViewModelArgs
    {
        public MetaItemViewModel Meta { get; set; }

        public System.Guid IdOperacion { get; set; }
        /// <summary>
        /// Only the first element is read for the summary, but the whole list is handed to the
        /// signature step.
        /// </summary>
        public List<TransferenciaPeriodica> NuevaTransferenciaPeriodica { get; set; }
    }

    public class AgregarMetodoAhorroPeriodicoDetalleViewModel : BaseWizardViewModel<AgregarMetodoAhorroPeriodicoDetalleViewModelArgs>
    {
        private IMvxAsyncCommand _confirmarCommand;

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

        public AgregarMetodoAhorroPeriodicoDetalleViewModel()
        {
        }

        /// <summary>
        /// Always true, so the bottom toolbar is hidden on this wizard step.
        /// </summary>
        public override bool OcultarToolbarInferior
        {
            get
            {
                return true;
            }
        }

        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;

                Title = GetLocalizedText("Title");

                await Task.Delay(1000);

                // Yields null when the input, the list or its first element is missing, and the
                // null-conditional reads below then give null.
                var transferenciaPeriodica = this.InputParameter?.NuevaTransferenciaPeriodica?.FirstOrDefault();
                await Task.Delay(1000);
                Titular = App.Usuario.NombreCompleto;
                Metodo = "Ahorro periódico";
                CuentaAsociada = transferenciaPeriodica?.CuentaOrigenCcc;            
                Periodicidad = transferenciaPeriodica.Periodicidad.Value.ToString();
                Importe = InputParameter?.Meta?.Importe;
                NombreObjetivo = InputParameter?.Meta?.Nombre;
                NombreCategoria = InputParameter?.Meta?.NombreCategoria;
                // The transfer amount is converted to double and labelled with the euro symbol,
                // while Importe above reuses the goal's own amount object.
                ImporteAhorro = new AmountViewModel(Convert.ToDouble(transferenciaPeriodica.Importe.Value), "€");
                // Dates are shown as a two-digit day, a two-digit month and a four-digit year,
                // separated by slashes.
                FechaObjetivo = InputParameter?.Meta?.FechaObjetivo.ToString("dd/MM/yyyy");
                FechaInicioAportacion = transferenciaPeriodica?.FechaComienzo.Value.ToString("dd/MM/yyyy");
            }
            catch (Exception ex)
            {
                // The true flag is passed only for load errors, while the confirm handler uses the
                // default.
                await HandleTalvotixError(ex, true);
            }
            finally
            {
                // Runs after both success and failure, so the busy indicator is cleared even when
                // loading ends in an error.
                IsBusy = false;
            }
        }

        public IMvxAsyncCommand ConfirmarCommand
        {
            get
            {
                // The command is created on first read and then cached, so every binding that
                // reads the property shares one instance.
                _confirmarCommand = _confirmarCommand ?? new MvxAsyncCommand(
                    async () => await ExecuteConfirmarCommand(),
                    () => CanExecuteConfirmarCommand());
                return _confirmarCommand;
            }
        }

        private async Task ExecuteConfirmarCommand()
        {
            try
            {
                var args = new AgregarMetodoAhorroPeriodicoFirmaViewModelArgs()
                {
                    IdOperacion = this.InputParameter.IdOperacion,
                    Meta = this.InputParameter.Meta,
                    NuevaTransferenciaPeriodica = this.InputParameter?.NuevaTransferenciaPeriodica,
                    Flat = this.InputParameter.Flat
                };

                await _navigationService.Navigate<AgregarMetodoAhorroPeriodicoFirmaViewModel, AgregarMetodoAhorroPeriodicoFirmaViewModelArgs>(args);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        /// <summary>
        /// Always true, so the confirm command is never disabled.
        /// </summary>
        private bool CanExecuteConfirmarCommand()
        {
            return true;
        }

        /// <summary>
        /// Each property raises change notification through SetProperty, so the bound view
        /// refreshes as Initialize assigns it.
        /// </summary>
        public string Titular
        {
            get { return titular; }
            set { SetProperty(ref titular, value); }
        }

        public string Metodo
        {
            get { return metodo; }
            set { SetProperty(ref metodo, value); }
        }

        public string CuentaAsociada
        {
            get { return cuentaAsociada; }
            set { SetProperty(ref cuentaAsociada, value); }
        }

        public string Periodicidad
        {
            get { return periodicidad; }
            set { SetProperty(ref periodicidad, value); }
        }

        public AmountViewModel Importe
        {
            get { return importe; }
            set { SetProperty(ref importe, value); }
        }

        public string NombreObjetivo
        {
            get { return nombreObjetivo; }
            set { SetProperty(ref nombreObjetivo, value); }
        }

        public string NombreCategoria
        {
            get { return nombreCategoria; }
            set { SetProperty(ref nombreCategoria, value); }
        }

        public AmountViewModel ImporteAhorro
        {
            get { return importeAhorro; }
            set { SetProperty(ref importeAhorro, value); }
        }

        public string FechaObjetivo
        {
            get { return fechaObjetivo; }
            set { SetProperty(ref fechaObjetivo, value); }
        }

        public string FechaInicioAportacion
        {
            get { return fechaInicioAportacion; }
            set { SetProperty(ref fechaInicioAportacion, value); }
        }
    }
}
