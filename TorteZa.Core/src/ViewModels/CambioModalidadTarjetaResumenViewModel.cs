/*
 * Builds the summary step of the card modalidad change wizard, setting the card's current
 * modalidad beside the newly chosen one. Initialize reads everything once from the wizard
 * argument. It turns enum values, percentages and minimum amounts into display strings, and fills
 * the percentage and amount pair only for a side that is Fraccionado. The operation date is today
 * in the current culture's dd/MMM/yyyy form with every period removed, which drops the dot some
 * cultures put after an abbreviated month. Cancel and back navigation both run one cached command
 * that hands a root presentation hint to the navigation service.
 */
using System;
using System.Threading.Tasks;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas;
using TorteZa.Core.Presenters;
using TorteZa.Core.ViewModels;
using MvvmCross.Commands;
namespace TorteZa.Core.ViewModels
{
    public class CambioModalidadTarjetaResumenViewModel : BaseReturnableWizardViewModel<CambioModalidadTarjetaResumenViewModelArg>
    {
        #region Attributes
        private CambioModalidadTarjetaListItemViewModel _ModalidadTarjeta;
        private string _NombreTarjeta;
        private string _NumeroTarjeta;
        private string _Modalidad;
        private string _Porcentaje;
        private string _Importe;
        private string _NuevaModalidad;
        private string _NuevoPorcentaje;
        private string _NuevoImporte;
        private string _FechaOperacion;
        private bool _EsFraccionada;
        private bool _EraFraccionada;

        #endregion

        #region Virtual methods

        protected override bool IsNonReturnableCheckpoint => true;

        public override bool UsarAspaParaCancelar => true;

        /// <inheritdoc />
        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                Title = GetLocalizedText("Title");

                // IsBusy stays true for the whole mapping, and the finally block clears it even
                // when an exception is reported.
                IsBusy = true;
                NombreTarjeta = InputParameter?.ModalidadTarjeta?.Nombre;
                NumeroTarjeta = InputParameter?.ModalidadTarjeta?.Numero;
                // Unlike the lines around it, this reads InputParameter and ModalidadTarjeta
                // without null checks. A null argument or card therefore throws here and lands in
                // the catch, and the later fields stay unset.
                EsFraccionada = InputParameter.ModalidadTarjeta.TipoModalidad == ModificarModalidadEnum.Fraccionado;
                NuevaModalidad = InputParameter?.ModalidadTarjeta?.TipoModalidad.ToString();
                // Reads the card's current modalidad from its extended data. A missing card or
                // missing extended data gives false, so the current percentage and amount stay
                // empty.
                EraFraccionada = InputParameter.ModalidadTarjeta.TarjetaSeleccionada?.DatosAmpliados?.TipoModalidad == ModificarModalidadEnum.Fraccionado;
                // Modalidad holds the current mode and NuevaModalidad the chosen one, both as the
                // enum member's name. Modalidad is null when the extended data is missing.
                Modalidad = InputParameter?.ModalidadTarjeta?.TarjetaSeleccionada?.DatosAmpliados?.TipoModalidad.ToString();
                if (EsFraccionada)
                {
                    // Es Fraccionado
                    // Nuevo Porcentaje
                    if (InputParameter?.ModalidadTarjeta?.Porcentaje != null)
                    {
                        // Appends a percent sign, so a value of 5 displays as "5%". The null check
                        // keeps a bare "%" from appearing.
                        NuevoPorcentaje = $"{InputParameter?.ModalidadTarjeta?.Porcentaje}%";
                    }

                    // Nuevo Importe
                    if (InputParameter?.ModalidadTarjeta?.ImporteMinimo != null)
                    {
                        // Uses the value's plain ToString, with no currency symbol or fixed
                        // decimal count added.
                        NuevoImporte = InputParameter?.ModalidadTarjeta?.ImporteMinimo.ToString();
                    }
                }

                // Unlike the new values, the current ones are formatted without null checks, so a
                // missing percentage renders as "%" and a missing amount as null.
                if(EraFraccionada)
                {
                    // Porcentaje
                    Porcentaje = $"{InputParameter?.ModalidadTarjeta?.TarjetaSeleccionada?.DatosAmpliados?.Porcentaje}%";

                    // Importe
                    Importe = InputParameter?.ModalidadTarjeta?.TarjetaSeleccionada?.DatosAmpliados?.ImporteMinimo.ToString();
                }

                // Fecha operación
                FechaOperacion = DateTime.Now.ToString("dd/MMM/yyyy").Replace(".", "");
            }
            catch (Exception ex)
            {
                // The error goes to the shared handler instead of leaving Initialize, so
                // Initialize completes normally with whatever fields were set before the failure.
                await HandleTalvotixError(ex);
            }
            finally
            {
                IsBusy = false;
            }
        }

        public CambioModalidadTarjetaListItemViewModel ModalidadTarjeta
        {
            get { return _ModalidadTarjeta; }
            // SetProperty stores the value and raises a change notification so bound views
            // refresh. Every property below follows the same pattern.
            set { SetProperty(ref _ModalidadTarjeta, value); }
        }

        public string NombreTarjeta
        {
            get { return _NombreTarjeta; }
            set { SetProperty(ref _NombreTarjeta, value); }
        }

        public string NumeroTarjeta
        {
            get { return _NumeroTarjeta; }
            set { SetProperty(ref _NumeroTarjeta, value); }
        }

        public string Modalidad
        {
            get { return _Modalidad; }
            set { SetProperty(ref _Modalidad, value); }
        }

        public string Porcentaje
        {
            get { return _Porcentaje; }
            set { SetProperty(ref _Porcentaje, value); }
        }

        public string Importe
        {
            get { return _Importe; }
            set { SetProperty(ref _Importe, value); }
        }

        public string NuevaModalidad
        {
            get { return _NuevaModalidad; }
            set { SetProperty(ref _NuevaModalidad, value); }
        }

        public string NuevoPorcentaje
        {
            get { return _NuevoPorcentaje; }
            set { SetProperty(ref _NuevoPorcentaje, value); }
        }

        public string NuevoImporte
        {
            get { return _NuevoImporte; }
            set { SetProperty(ref _NuevoImporte, value); }
        }

        public string FechaOperacion
        {
            get { return _FechaOperacion; }
            set { SetProperty(ref _FechaOperacion, value); }
        }

        /// <summary>
        /// True when the newly chosen modalidad is Fraccionado, and it decides whether the new
        /// percentage and amount are filled.
        /// </summary>
        public bool EsFraccionada
        {
            get { return _EsFraccionada; }
            set { SetProperty(ref _EsFraccionada, value); }
        }
        /// <summary>
        /// True when the card's current modalidad is Fraccionado, and it decides whether the
        /// current percentage and amount are filled.
        /// </summary>
        public bool EraFraccionada
        {
            get { return _EraFraccionada; }
            set { SetProperty(ref _EraFraccionada, value); }
        }

        private IMvxAsyncCommand _volverACambioModalidadCommand;

        public IMvxAsyncCommand VolverACambioModalidadCommand
        {
            get
            {
                // Created on first access and then cached, so cancel, back navigation and bindings
                // share one command instance.
                return _volverACambioModalidadCommand ??
                    (_volverACambioModalidadCommand = new MvxAsyncCommand(async () => await ExecuteVolverACambioModalidadCommand()));
            }
        }

        private async Task ExecuteVolverACambioModalidadCommand()
        {
            try
            {
                // Asks the navigation service to apply a RootViewPresentationHint rather than
                // closing only this view model.
                await _navigationService.ChangePresentation(new RootViewPresentationHint());
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        /// <summary>
        /// Runs the same command and always reports the cancel as handled by returning true, even
        /// when the command's error handler ran.
        /// </summary>
        public override async Task<bool> OnCancelRequested()
        {
            await VolverACambioModalidadCommand.ExecuteAsync();
            return true;
        }
        #endregion

        #region Explicit Interface methods

        public override Task OnBackNavigation()
        {
            // Back navigation reuses the cancel path, so both leave through the root presentation
            // hint rather than the base behaviour.
            return VolverACambioModalidadCommand.ExecuteAsync();
        }

        #endregion
    }
}
