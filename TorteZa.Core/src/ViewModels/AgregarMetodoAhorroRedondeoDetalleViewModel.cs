/*
 * Builds a read-only review screen for a new round-up savings method before the user confirms it.
 * `Initialize` fills the display properties from the goal in `InputParameter.Meta`, from the
 * signed-in user's full name, and from the card names, which are joined one per line. It also uses
 * the first entry of `NuevoAhorrosRedondeo` for the masked destination account, the multiplier
 * text and the start date. `ConfirmarCommand` then passes the same input on to
 * `AgregarMetodoAhorroRedondeoFirmaViewModel`, so the args carry everything later steps need.
 */
using TorteZa.Core.Converters;
using TorteZa.Core.Models;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas.OperacionesMetas;
using MvvmCross.Commands;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Input for this screen: the goal, the operation id, the associated card names and the list of
    /// new round-up entries.
    /// </summary>
    public class AgregarMetodoAhorroRedondeoDetalleViewModelArgs : BaseViewModelArgs
    {
        public MetaItemViewModel Meta { get; set; }
        public Guid IdOperacion { get; set; }
        /// <summary>
        /// The setter is `internal`, so only code in the same assembly can assign the card list.
        /// </summary>
        public List<string> TarjetasAsociadas { get; internal set; }
        public List<RedondeoTarjeta> NuevoAhorrosRedondeo { get; set; }
    }
    public class AgregarMetodoAhorroRedondeoDetalleViewModel : BaseWizardViewModel<AgregarMetodoAhorroRedondeoDetalleViewModelArgs>
    {

        private IMvxAsyncCommand _confirmarCommand;
        private string titular;
        private string _TarjetasAsociadas;
        private string _MetodoAhorro;
        private AmountViewModel importe;
        private string nombreObjetivo;
        private string nombreCategoria;
        private AmountViewModel importeAhorro;
        private string fechaObjetivo;
        private string fechaInicioAportacion;

        private string _CuentaDestino;
        private string _TipoRedondeo;
        public override bool OcultarToolbarInferior => true;

        public AgregarMetodoAhorroRedondeoDetalleViewModel()
        {
        }

        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;
                // Set before the delay, so the title is already visible while the busy state
                // lasts.
                Title = GetLocalizedText("Title");

                await Task.Delay(1000);

                Titular = App.Usuario.NombreCompleto;
                NombreObjetivo = InputParameter?.Meta?.Nombre;
                NombreCategoria = InputParameter?.Meta?.NombreCategoria;
                Importe = InputParameter?.Meta?.Importe;
                // Both dates on this screen use the `dd/MM/yyyy` format.
                FechaObjetivo = InputParameter?.Meta?.FechaObjetivo.ToString("dd/MM/yyyy");
                ImporteAhorro = InputParameter?.Meta?.ImporteAhorro;
                MetodoAhorro = InputParameter?.Meta?.Metodo;
                // Runs only when the card list is non-null and non-empty; otherwise
                // `TarjetasAsociadas` keeps its previous value, which is null on a fresh instance.
                if (InputParameter?.TarjetasAsociadas?.Any() ?? false)
                {
                    string tarjetasAsociadas = string.Empty;
                    foreach (var tarjetaName in InputParameter.TarjetasAsociadas)
                    {
                        // `IndexOf` returns the first match, so only a name whose first occurrence
                        // is the last entry gets no newline. For example, `["A","B"]` gives
                        // `"A\nB"`, but `["A","B","A"]` gives `"A\nB\nA\n"`.
                        if (InputParameter.TarjetasAsociadas.IndexOf(tarjetaName) == InputParameter.TarjetasAsociadas.Count - 1)
                        {
                            tarjetasAsociadas += tarjetaName;
                        }
                        else
                        {
                            tarjetasAsociadas += tarjetaName + "\n";
                        }
                    }
                    TarjetasAsociadas = tarjetasAsociadas;
                }

                // Only the first round-up entry is shown. If the list is null or empty, this is
                // null, the next line throws into the catch, and the remaining fields stay unset.
                RedondeoTarjeta datosNuevoRedondeo = InputParameter?.NuevoAhorrosRedondeo?.FirstOrDefault();

                // The IBAN is masked by `StringToShortOfuscadoTarjetaConverter.OfuscarNumero`, and
                // the fixed suffix `" - Cuenta Meta"` is appended.
                CuentaDestino = StringToShortOfuscadoTarjetaConverter.OfuscarNumero(datosNuevoRedondeo.CuentaMetasDestinoIban) + " - Cuenta Meta";
                // The localized `MultiplicarRedondeo` text is a format pattern, and the entry's
                // multiplier is inserted at its placeholder.
                TipoRedondeo = string.Format(GetLocalizedText("MultiplicarRedondeo"), datosNuevoRedondeo.FactorMultiplicador);
                // Reads `.Value` from the nullable start date, so an entry without a start date
                // throws into the catch.
                FechaInicioAportacion = datosNuevoRedondeo?.FechaComienzo.Value.ToString("dd/MM/yyyy");
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, true);
            }
            finally
            {
                IsBusy = false;
            }
        }

        #region Commands

        public IMvxAsyncCommand ConfirmarCommand
        {
            get { return _confirmarCommand ?? (_confirmarCommand = new MvxAsyncCommand(async () => { await ExecuteConfirmarCommand(); }, () => { return CanExecuteConfirmarCommand(); })); }
        }

        private async Task ExecuteConfirmarCommand()
        {
            try
            {
                // Forwards the input as received, including the whole round-up list rather than
                // only the first entry shown here.
                var parametros = new AgregarMetodoAhorroRedondeoFirmaViewModelArgs()
                {
                    IdOperacion = InputParameter.IdOperacion,
                    Meta = InputParameter.Meta,
                    Flat = InputParameter.Flat,
                    TarjetasAsociadas = InputParameter?.TarjetasAsociadas,
                    NuevoAhorrosRedondeo = InputParameter?.NuevoAhorrosRedondeo
                };
                await _navigationService.Navigate<AgregarMetodoAhorroRedondeoFirmaViewModel, AgregarMetodoAhorroRedondeoFirmaViewModelArgs>(parametros);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        private bool CanExecuteConfirmarCommand()
        {
            // Always enabled, since the screen has no condition that blocks confirmation.
            return true;
        }

        #endregion

        #region Properties

        public string Titular
        {
            get { return titular; }
            set { SetProperty(ref titular, value); }
        }

        public string TarjetasAsociadas
        {
            get { return _TarjetasAsociadas; }
            set { SetProperty(ref _TarjetasAsociadas, value); }
        }

        public string MetodoAhorro
        {
            get { return _MetodoAhorro; }
            set { SetProperty(ref _MetodoAhorro, value); }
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

        public string CuentaDestino
        {
            get { return _CuentaDestino; }
            set { SetProperty(ref _CuentaDestino, value); }
        }

        public string TipoRedondeo
        {
            get { return _TipoRedondeo; }
            set { SetProperty(ref _TipoRedondeo, value); }
        }
        #endregion
    }
}
