/*
 * Shows the review step for a changed round-up saving method before it is signed. Initialize fills
 * bindable strings and amounts from the goal, the changed round-up settings and the card list in
 * the input arguments, and any field whose source is missing stays null. ConfirmarCommand forwards
 * those same arguments unchanged to the signature screen,
 * ModificarMetodoAhorroRedondeoFirmaViewModel.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Jaltatix.Omnicanalidad;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas.OperacionesMetas;
using TorteZa.Core.Converters;
using TorteZa.Core.Models;
using TorteZa.Core.Services;
using MvvmCross.Commands;
using MvvmCross.Logging;
using Duende.IdentityModel.OidcClient;
using TorteZa.Core.Managers;

namespace TorteZa.Core.ViewModels;

/// <summary>
/// Inputs for the review. MetodoRedondeoModificado holds the new round-up settings, and
/// TarjetasAsociadas holds the card labels shown as one block of text.
/// </summary>
public class ModificarMetodoAhorroRedondeoDetalleViewModelArgs : BaseViewModelArgs
{
    public MetaItemViewModel Meta { get; set; }

    public RedondeoTarjeta MetodoRedondeoModificado { get; set; }

    public List<string> TarjetasAsociadas { get; set; }

}

public class ModificarMetodoAhorroRedondeoDetalleViewModel : BaseWizardViewModel<ModificarMetodoAhorroRedondeoDetalleViewModelArgs>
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

    public ModificarMetodoAhorroRedondeoDetalleViewModel()
	{
    }


    public override async Task Initialize()
    {
        // base.Initialize must finish before InputParameter and GetLocalizedText are used below.
        await base.Initialize();

        try
        {
            IsBusy = true;

            Title = GetLocalizedText("Title");

            // Waits one second with IsBusy set before any field is filled.
            await Task.Delay(1000);

            Titular = App.Usuario.NombreCompleto;
            // Each goal field uses null-conditional access, so a missing InputParameter or Meta
            // leaves these values null instead of throwing.
            NombreObjetivo = this.InputParameter?.Meta?.Nombre;
            NombreCategoria = this.InputParameter?.Meta?.NombreCategoria;
            Importe = this.InputParameter?.Meta?.Importe;
            // If Meta is null, the chain short-circuits before ToString and FechaObjetivo stays
            // null. Otherwise the date is shown as day/month/year.
            FechaObjetivo = this.InputParameter?.Meta?.FechaObjetivo.ToString("dd/MM/yyyy");
            ImporteAhorro = this.InputParameter?.Meta?.ImporteAhorro;
            MetodoAhorro = "Redondeo en compras";

            RedondeoTarjeta metodoRedondeoModificado = this.InputParameter?.MetodoRedondeoModificado;

            if (metodoRedondeoModificado != null)
            {
                // Destination account, round-up type and start date are filled only when the new
                // settings list at least one origin card PAN. Otherwise those three fields stay
                // null.
                if (metodoRedondeoModificado.PanTarjetasOrigen?.Any() == true)
                {
                    // The IBAN is masked by the converter, and the fixed suffix " - Cuenta Meta"
                    // is appended.
                    CuentaDestino = StringToShortOfuscadoCuentaConverter.OfuscarNumero(metodoRedondeoModificado?.CuentaMetasDestinoIban) + " - Cuenta Meta";
                    // FactorMultiplicador is inserted into the localized MultiplicarRedondeo
                    // format string.
                    TipoRedondeo = string.Format(GetLocalizedText("MultiplicarRedondeo"), metodoRedondeoModificado?.FactorMultiplicador);
                    // If FechaComienzo has no value, .Value throws, and the catch at the end of
                    // Initialize handles it.
                    FechaInicioAportacion = metodoRedondeoModificado.FechaComienzo.Value.ToString("dd/MM/yyyy");
                }
            }

            // Joins the card labels with newlines and adds none after the last one. For example,
            // ["A","B","C"] becomes "A\nB\nC".
            string tarjetas = string.Empty;

            if (this.InputParameter?.TarjetasAsociadas?.Any() == true)
            {
                foreach (string tarjeta in this.InputParameter?.TarjetasAsociadas)
                {
                    int? index = this.InputParameter?.TarjetasAsociadas.IndexOf(tarjeta);

                    // A card is treated as last when its IndexOf position equals Count − 1. For a
                    // list of three, that is index 2.
                    if (index == this.InputParameter?.TarjetasAsociadas?.Count - 1)
                    {
                        tarjetas += tarjeta;
                    }
                    else
                    { 
                        tarjetas += tarjeta + "\n"; 
                    }
                }

                // Assigned only when the list has entries. An empty or null list leaves the bound
                // text null.
                TarjetasAsociadas = tarjetas;
            }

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


    public IMvxAsyncCommand ConfirmarCommand
    {
        get
        {
            return _confirmarCommand ??= new MvxAsyncCommand(
                async () => await ExecuteContinuarCommand(),
                () => CanExecuteContinuarCommand());
        }
    }

    private async Task ExecuteContinuarCommand()
    {
        try
        {
            // Hands the same goal, Flat, round-up settings and card list to the signature step.
            // Meta is read without a null check, so a null InputParameter throws and is caught
            // below.
            await _navigationService.Navigate<ModificarMetodoAhorroRedondeoFirmaViewModel, ModificarMetodoAhorroRedondeoFirmaViewModelArgs>(new ModificarMetodoAhorroRedondeoFirmaViewModelArgs()
            {
                Meta = this.InputParameter.Meta,
                Flat = InputParameter?.Flat,
                MetodoRedondeoModificado = InputParameter?.MetodoRedondeoModificado,
                TarjetasAsociadas = InputParameter?.TarjetasAsociadas,

            });
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex);
        }
    }

    /// <summary>
    /// Confirmation is always allowed, so the button is never disabled by this predicate.
    /// </summary>
    private bool CanExecuteContinuarCommand()
    {
        return true;
    }

    public string Titular
    {
        get => titular;
        set { SetProperty(ref titular, value); }
    }

    /// <summary>
    /// This bound text shares its name with the list in the arguments but holds the newline-joined
    /// string built in Initialize.
    /// </summary>
    public string TarjetasAsociadas
    {
        get => _TarjetasAsociadas;
        set { SetProperty(ref _TarjetasAsociadas, value); }
    }

    public string MetodoAhorro
    {
        get => _MetodoAhorro;
        set { SetProperty(ref _MetodoAhorro, value); }
    }

    public AmountViewModel Importe
    {
        get => importe;
        set { SetProperty(ref importe, value); }
    }

    public string NombreObjetivo
    {
        get => nombreObjetivo;
        set { SetProperty(ref nombreObjetivo, value); }
    }

    public string NombreCategoria
    {
        get => nombreCategoria;
        set { SetProperty(ref nombreCategoria, value); }
    }

    public AmountViewModel ImporteAhorro
    {
        get => importeAhorro;
        set { SetProperty(ref importeAhorro, value); }
    }

    public string FechaObjetivo
    {
        get => fechaObjetivo;
        set { SetProperty(ref fechaObjetivo, value); }
    }

    public string FechaInicioAportacion
    {
        get => fechaInicioAportacion;
        set { SetProperty(ref fechaInicioAportacion, value); }
    }

    public string CuentaDestino
    {
        get => _CuentaDestino;
        set { SetProperty(ref _CuentaDestino, value); }
    }

    public string TipoRedondeo
    {
        get => _TipoRedondeo;
        set { SetProperty(ref _TipoRedondeo, value); }
    }
}
