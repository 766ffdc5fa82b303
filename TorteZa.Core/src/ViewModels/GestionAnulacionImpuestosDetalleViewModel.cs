/*
 * Runs the detail screen that opens the cancellation of a paid tax. Initialize calls
 * GetDetalleImpuesto, which asks the tax manager for the details of the selected item's
 * IdOperacion and builds an ImpuestoDetalleItemViewModel from them. Initialize then turns that
 * model into the display strings Importe, DatoEspecifico, Fecha, Hora and FechaDevengo, and takes
 * NombreImpuesto from the selected item. ContinuarCommand passes the built model and the Flat
 * analytics data on to the signature screen. GetDetalleImpuesto must finish before any of the
 * display properties are set, because they all read DatosImpuestoOperacion.
 */
using System;
using System.Threading.Tasks;
using TorteZa.Core.Managers;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Services;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Core;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using TorteZa.Core.Models;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Impuestos;
using TorteZa.Core.Services.AdobeAnalyticsService;

namespace TorteZa.Core.ViewModels
{
    public class GestionAnulacionImpuestosDetalleViewModel : BaseReturnableWizardViewModel<GestionAnulacionImpuestosDetalleViewModelArgs>
    {
        public GestionAnulacionImpuestosDetalleViewModel()
        {
            
        }

        protected override bool IsNonReturnableCheckpoint => true;

        public override bool UsarAspaParaCancelar => true;

        private ImpuestoDetalleItemViewModel _datosImpuestoOperacion;

        public ImpuestoDetalleItemViewModel DatosImpuestoOperacion
        {
            get => _datosImpuestoOperacion; private set => SetProperty(ref _datosImpuestoOperacion, value);
        }

        private string _importe;

        public string Importe
        {
            get => _importe; private set => SetProperty(ref _importe, value);
        }

        /// <summary>
        /// Starts as an empty string rather than null, so bindings show nothing before the details
        /// load.
        /// </summary>
        private string _datoEspecifico = string.Empty;

        public string DatoEspecifico
        {
            get => _datoEspecifico; private set => SetProperty(ref _datoEspecifico, value);
        }

        private string _nombreImpuesto;

        public string NombreImpuesto
        {
            get => _nombreImpuesto; private set => SetProperty(ref _nombreImpuesto, value);
        }

        private string _fecha;

        public string Fecha
        {
            get => _fecha; set => SetProperty(ref _fecha, value);
        }

        private string _hora;

        public string Hora
        {
            get => _hora; set => SetProperty(ref _hora, value);
        }

        private string _fechaDevengo;

        public string FechaDevengo
        {
            get => _fechaDevengo; set => SetProperty(ref _fechaDevengo, value);
        }

        #region Init

        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;

                Title = GetLocalizedText("Title");

                // Must finish before the next lines, which read the DatosImpuestoOperacion this
                // call sets.
                await GetDetalleImpuesto();

                // The localized "Importe" template is filled with the amount's text only when
                // Amount has a value, and otherwise Importe is empty.
                Importe = DatosImpuestoOperacion.Importe.Amount.HasValue ? string.Format(GetLocalizedText("Importe"), DatosImpuestoOperacion.Importe.ToString()) : string.Empty;
                // The tax name comes from the item selected on the previous screen, not from the
                // detail response.
                NombreImpuesto = InputParameter?.ImpuestoSeleccionado?.Nombre;
                // An empty or null specific value gives an empty string instead of the localized
                // template with a blank in it.
                DatoEspecifico = !string.IsNullOrEmpty(DatosImpuestoOperacion?.DatoEspecifico) ? string.Format(GetLocalizedText("DatoEspecifico"), DatosImpuestoOperacion?.DatoEspecifico) : string.Empty;
                Fecha = DatosImpuestoOperacion?.Fecha;
                Hora = DatosImpuestoOperacion?.Hora;
                FechaDevengo = DatosImpuestoOperacion?.FechaDevengo;
                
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
        private async Task GetDetalleImpuesto()
        {
            // The detail request uses the selected item's IdOperacion, and the parent id below is
            // copied from that item because it is not read from the response.
            var responseDetalle = await Mvx.IoCProvider.Resolve<IImpuestosManager>().GetDetallePagoTasasTributosRecibos(InputParameter.ImpuestoSeleccionado.IdOperacion);

            // Dates are formatted as day/abbreviated month/year in the current culture and any
            // periods are then removed, so a month abbreviation written as "ene." shows as "ene".
            // A missing date becomes an empty string, and the amount is converted to double and
            // labelled with the euro sign.
            DatosImpuestoOperacion = new ImpuestoDetalleItemViewModel
            {
                IdOperacion = responseDetalle.IdOperacion,
                IdOperacionPadre = InputParameter.ImpuestoSeleccionado.IdOperacionPadre,
                Fecha = responseDetalle.FechaCreacion?.ToString("dd/MMM/yyyy").Replace(".", "") ?? string.Empty,
                Hora = responseDetalle.FechaCreacion?.ToString("HH:mm") ?? string.Empty,
                CuentaCargo = responseDetalle?.CuentaCargo,
                DatoEspecifico = responseDetalle?.DatoEspecifico,
                Descripcion = responseDetalle?.Descripcion,
                Emisora = responseDetalle?.Emisora,
                EsDomiciliado = responseDetalle.EsDomiciliado,
                Estado = responseDetalle.Estado,
                FechaCreacion = responseDetalle?.FechaCreacion,
                FechaDevengo = responseDetalle.FechaDevengo?.ToString("dd/MMM/yyyy").Replace(".", "") ?? string.Empty,
                Identificacion = responseDetalle?.Identificacion,
                Importe = new AmountViewModel(Convert.ToDouble(responseDetalle?.Importe), "€"),
                Justificante = responseDetalle?.Justificante,
                Nif = responseDetalle?.NifCif,
                NumeroExpediente = responseDetalle?.NumeroExpediente,
                Ordenante = responseDetalle?.Ordenante,
                Referencia = responseDetalle?.Referencia,
            };
        }

        #endregion

        #region CONTINUAR

        private IMvxAsyncCommand _continuarCommand;
        /// <summary>
        /// Built on first read and cached, and the CanExecute check always allows it.
        /// </summary>
        public IMvxAsyncCommand ContinuarCommand => _continuarCommand ?? (_continuarCommand = new MvxAsyncCommand(async () => { await ExecuteContinuarCommand(); }, () => CanExecuteContinuarCommand()));

        private async Task ExecuteContinuarCommand()
        {
            try
            {
                // The signature screen gets the whole model built in GetDetalleImpuesto, plus
                // Flat, which the args type inherits and which the signature screen uses for
                // analytics tracking.
                GestionAnulacionImpuestosFirmaViewModelArgs args = new GestionAnulacionImpuestosFirmaViewModelArgs()
                {
                    DatosImpuestoOperacion = DatosImpuestoOperacion,
                    Flat = InputParameter?.Flat,
                };

                await _navigationService.Navigate<GestionAnulacionImpuestosFirmaViewModel, GestionAnulacionImpuestosFirmaViewModelArgs>(args);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }

        private bool CanExecuteContinuarCommand()
        {
            return true;
        }

        #endregion

    }
}
