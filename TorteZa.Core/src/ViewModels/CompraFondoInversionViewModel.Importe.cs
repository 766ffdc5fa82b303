/*
 * Covers the amount step and the purchase. Importe is typed as text, mirrored into ImporteStr and
 * checked against ImporteMinimoOperacion, which comes from the selected fund. ComprarFondoCommand
 * can run only with an account, a fund and a positive amount at or above that minimum. It sends a
 * purchase simulation to IFondosManager and, on success, opens the detail screen with the account,
 * the fund and the simulated figures. The two RegistrarFlat methods send the analytics state for
 * steps one and two, linked by the transaction id held in _flat.
 */
using TorteZa.Core.Helpers;
using MvvmCross.Commands;
using System;
using System.Linq;
using System.Threading.Tasks;
using TorteZa.Core.JaltatixManagers;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Fondos;
using TorteZa.Core.Models;
using TorteZa.Core.Services.AdobeAnalyticsService;

namespace TorteZa.Core.ViewModels
{
    public partial class CompraFondoInversionViewModel
    {
        #region Importe.cs

        private bool fondoEnabled;
        /// <summary>
        /// Enabled by SiguienteCuentaCommand once an account has been confirmed.
        /// </summary>
        public bool FondoEnabled
        {
            get => fondoEnabled;
            set => SetProperty(ref fondoEnabled, value);
        }

        private bool fondoExpanded;
        /// <summary>
        /// Part of the accordion with CuentaExpanded and ImporteExpanded: only a true value
        /// collapses the other two.
        /// </summary>
        public bool FondoExpanded
        {
            get => fondoExpanded;
            set
            {
                SetProperty(ref fondoExpanded, value);
                if (value)
                {
                    CuentaExpanded = ImporteExpanded = false;
                }
            }
        }

        private string importe;
        public string Importe
        {
            get => importe;
            set
            {
                SetProperty(ref importe, value);
                if (!string.IsNullOrEmpty(value))
                {
                    // Builds a display copy with the euro sign, so "150" becomes "150 €". An empty
                    // or null amount clears it.
                    ImporteStr = $"{value} €";
                }
                else
                {
                    ImporteStr = string.Empty;
                }
                // Validation and the purchase re-check follow every edit, so the minimum message
                // and the Comprar button stay in step with the text.
                ValidarImporteMinimo();
                ComprarFondoCommand.RaiseCanExecuteChanged();
            }
        }

        private string importeStr;
        public string ImporteStr
        {
            get => importeStr;
            set => SetProperty(ref importeStr, value);
        }

        /// <summary>
        /// Acts only when there is text and a fund is selected. An empty amount or no fund leaves
        /// ImporteMinimo as it was, which is why the commands that clear Importe also clear
        /// ImporteMinimo. Example: with a minimum of 100, Importe "50" shows the localized minimum
        /// text with 100, and "150" clears it.
        /// </summary>
        private void ValidarImporteMinimo()
        {
            if (!string.IsNullOrEmpty(Importe) && FondoSeleccionado != null)
            {
                // With no minimum, or a minimum whose Amount has no value, any numeric text is
                // accepted.
                if (Importe.IsValidDouble() && (ImporteMinimoOperacion == null || !ImporteMinimoOperacion.Amount.HasValue || Importe.ToDouble() >= ImporteMinimoOperacion.AmountValue))
                {
                    ImporteMinimo = string.Empty;
                    return;
                }
                // Reached with a non-numeric amount even when ImporteMinimoOperacion is null, in
                // which case the minimum is left blank in the text.
                ImporteMinimo = string.Format(GetLocalizedText("ImporteMinimo"), ImporteMinimoOperacion?.AmountValue);
            }
        }

        private string importeMinimo;
        public string ImporteMinimo
        {
            get => importeMinimo;
            set => SetProperty(ref importeMinimo, value);
        }

        private bool importeEnabled;
        /// <summary>
        /// Enabled by SiguienteFondosCommand and disabled again whenever the tab or the fund
        /// changes.
        /// </summary>
        public bool ImporteEnabled
        {
            get => importeEnabled;
            set => SetProperty(ref importeEnabled, value);
        }

        private bool importeExpanded;
        public bool ImporteExpanded
        {
            get => importeExpanded;
            set
            {
                SetProperty(ref importeExpanded, value);
                // The third accordion member: a true value collapses the account and fund
                // sections.
                if (value)
                {
                    CuentaExpanded = FondoExpanded = false;
                }
            }
        }

        private AmountViewModel _importeMinimoOperacion;
        public AmountViewModel ImporteMinimoOperacion
        {
            get => _importeMinimoOperacion;
            set
            {
                SetProperty(ref _importeMinimoOperacion, value);
                // CanExecuteComprarFondoCommand reads the minimum, so a new minimum re-evaluates
                // the button.
                ComprarFondoCommand.RaiseCanExecuteChanged();

            }
        }

        private IMvxAsyncCommand _comprarFondoCommand;
        public IMvxAsyncCommand ComprarFondoCommand => _comprarFondoCommand ??
            (_comprarFondoCommand = new MvxAsyncCommand(async () => await ExecuteComprarFondoCommand(), () => CanExecuteComprarFondoCommand()));

        private async Task ExecuteComprarFondoCommand()
        {
            try
            {
                // The request is built before IsBusy is set. It reads CuentaSeleccionada and
                // FondoSeleccionado, which CanExecuteComprarFondoCommand requires. The same
                // Importe text is converted to decimal here and to double for the displayed amount
                // below.
                var request = new SimularCompraFondoRequest
                {
                    IdCuentaFondo = this.cuentaSeleccionada.Numero,
                    IdFondo = this.FondoSeleccionado.ClaveValor,
                    Importe = Importe.ToDecimal(),
                    NombreCreador = App.Usuario.NombreCompleto,
                    NombreFondo = this.FondoSeleccionado.Nombre
                };

                IsBusy = true;
                // The purchase is only simulated here. The operation id, fee, units and dates from
                // the response go into the detail screen's arguments.
                var response = await MvvmCross.Mvx.IoCProvider.Resolve<IFondosManager>().SimularCompraFondos(request);
                if (response.Error == false)
                {
                    // The account alias is written into the shared analytics properties before
                    // they are passed on to the detail screen.
                    _flat.ProductName = CuentaSeleccionada?.Alias;

                    // AvisoMifid joins the notice's paragraphs with newlines into a single text.
                    var args = new CompraFondoInversionDetalleViewModelArgs
                    {
                        Flat = _flat,
                        TransactionID = _flat.TransactionId,
                        IdOperacion = response.IdOperacion,
                        CompraFondo = new FondoInversionOperacionItemViewModel
                        {
                            NombreCuenta = CuentaSeleccionada.Alias,
                            NumeroCuenta = CuentaSeleccionada.Numero,
                            NombreFondo = FondoSeleccionado.Nombre,
                            ISIN = FondoSeleccionado.CodigoISIN,
                            Importe = new AmountViewModel(Importe.ToDouble(), "€"),
                            Comision = new AmountViewModel(Convert.ToDouble(response.ComisionSimulacion), "€"),
                            Participaciones = response.ParticipacionesSimulacion,
                            Aplica = response.FechaLiquidacion,
                            Orden = response.FechaOperacionGestora,
                            ClaveValor = FondoSeleccionado.ClaveValor,
                            Documentos = response.DocumentosExtraFondo,
                            RequierePrecontractual = response.RequierePrecontractual,
                            AvisoMifid = string.Join("\n", response.AvisoMifid.Parrafos)
                        }
                    };
                    await _navigationService.Navigate<CompraFondoInversionDetalleViewModel, CompraFondoInversionDetalleViewModelArgs>(args);
                }
                else
                {
                    // When the service reports an error, the first message from InfoError is shown
                    // in a dialog and the user stays on this screen.
                    await _navigationService.ShowConfirmationDialogAsync(response?.InfoError?.Mensajes?.ElementAt(0), GetLocalizedText("TituloError"), GetLocalizedText("VolverOperativa"), null, "laf_info_error", ConfirmationButtonStyle.Azul, ConfirmationButtonStyle.Blanco);
                }
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
            finally
            {
                // Runs after success, after the error dialog and after an exception, so the busy
                // state is always released.
                IsBusy = false;
            }
        }

        private bool CanExecuteComprarFondoCommand()
        {
            // Example with a minimum of 100: "0" fails the positive check, "99" fails the minimum,
            // and "100" passes once an account and a fund are chosen. A null minimum leaves only
            // the positive check.
            return cuentaSeleccionada != null && FondoSeleccionado != null && Importe.IsValidDouble() && Importe.ToDouble() > 0 && (ImporteMinimoOperacion == null || Importe.ToDouble() >= ImporteMinimoOperacion.AmountValue);
        }

        private void RegistrarFlatCuentaSeleccionada()
        {
            // Step 1 of the analytics funnel, with status "iniciado" and event 1 keyed by _flat's
            // transaction id. _flat must already have been set by Initialize.
            TrackState(new
                DataLayerBuilder()
                    .WithSubsections("fondos", "suscripcion", "1 seleccion cartera", "", "", "")
                    .WithProductType("fondos")
                    .WithProductCode(CuentaSeleccionada?.Numero)
                    .WithTransactionID(_flat.TransactionId)
                    .WithProcessStep("1")
                    .WithProcessType("contratacion")
                    .WithProcessName("suscripcion fondos")
                    .WithProcessStatus("iniciado")
                    .WithProcessOrigin("pantalla principal fondos")
                    .WithEvent(1, _flat.TransactionId)
                    .Build());
        }

        private void RegistrarFlatFondoSeleccionado()
        {
            // Step 2, with status "en curso", also carries the account alias as the product name.
            // It uses the same transaction id, so both steps belong to one process.
            TrackState(new
                DataLayerBuilder()
                    .WithSubsections("fondos", "suscripcion", "2 seleccion fondo importe", "", "", "")
                    .WithProductName(CuentaSeleccionada?.Alias)
                    .WithProductType("fondos")
                    .WithProductCode(CuentaSeleccionada?.Numero)
                    .WithTransactionID(_flat.TransactionId)
                    .WithProcessStep("2")
                    .WithProcessType("contratacion")
                    .WithProcessName("suscripcion fondos")
                    .WithProcessStatus("en curso")
                    .WithProcessOrigin("pantalla principal fondos")
                    .WithEvent(2, _flat.TransactionId)
                    .Build());
        }
        #endregion
    }
}
