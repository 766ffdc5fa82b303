/*
 * Runs the result screen of a change to a goal's purchase round-up saving method, after the
 * operation has been tried. Initialize reads the error flag from the input arguments and picks a
 * localized title and description. Through the HasError setter, the same flag decides which
 * navigation command is enabled: the summary command on success, the return command on error. Back
 * navigation, Volver and Cerrar all open MisFinanzasViewModel with the goal tab selected.
 * DescargarAnexo uses the operation id to fetch a receipt and opens it as a PDF.
 */
using MvvmCross;
using MvvmCross.Commands;
using System;
using System.Threading.Tasks;
using TorteZa.Core.Models;
using System.Collections.Generic;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas.OperacionesMetas;
using TorteZa.Core.Converters;
using TorteZa.Core.Managers;
using TorteZa.Core.JaltatixManagers.Meta;

namespace TorteZa.Core.ViewModels;

/// <summary>
/// Values set by whoever navigates to this screen. HasError selects the success or error layout,
/// and IdOperacion is later parsed as a GUID for the receipt download.
/// </summary>
public class ModificarMetodoAhorroRedondeoConfirmacionViewModelArgs : BaseViewModelArgs
{
    public MetaItemViewModel Meta { get; set; }
    public string IdOperacion { get; set; }

    public bool HasError { get; set; }

    /// <summary>
    /// The setter is internal, so only code inside this assembly can fill the card list that is
    /// passed on to the summary.
    /// </summary>
    public List<string> TarjetasAsociadas { get; internal set; }

}

public class ModificarMetodoAhorroRedondeoConfirmacionViewModel : BaseWizardViewModel<ModificarMetodoAhorroRedondeoConfirmacionViewModelArgs>
{
    private IMvxAsyncCommand _verResumenCommand;
    private IMvxAsyncCommand _volverCommand;
    private IMvxAsyncCommand _cerrarCommand;
    private IMvxAsyncCommand descargarAnexoCommand;

    private bool hasError;
    private string titulo;
    private string descripcion;

    /// <summary>
    /// Hides the bottom toolbar on this screen.
    /// </summary>
    public override bool OcultarToolbarInferior => true;

    /// <summary>
    /// Back does not return to the previous wizard step. It opens MisFinanzasViewModel with
    /// TabMetaSeleccionado set, the same target Volver and Cerrar use.
    /// </summary>
    public override async Task OnBackNavigation()
    {
        try
        {
            await _navigationService.Navigate<MisFinanzasViewModel, MisFinanzasViewModelArgs>(new MisFinanzasViewModelArgs()
            {
                TabMetaSeleccionado = true
            });
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex);
        }
    }

    public ModificarMetodoAhorroRedondeoConfirmacionViewModel()
	{
    }

    /// <summary>
    /// base.Initialize runs first so that InputParameter and the localization helpers are ready
    /// before they are read.
    /// </summary>
    public override async Task Initialize()
    {
        await base.Initialize();

        try
        {
            IsBusy = true;

            // Assigning through the property rather than the field raises CanExecuteChanged on
            // both gated commands, so the bound buttons pick up the error state.
            HasError = this.InputParameter.HasError;

            if (HasError)
            {
                // The error and success branches use different localization keys for the same two
                // bound texts.
                Titulo = GetLocalizedText("TituloError");
                Descripcion = GetLocalizedText("DescripcionError");

            }
            else
            {
                Titulo = GetLocalizedText("Titulo");
                Descripcion = GetLocalizedText("Descripcion");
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


    public IMvxAsyncCommand VerResumenCommand
    {
        get
        {
            // The command is created lazily on first access and then reused. Its predicate keeps
            // it disabled while HasError is true.
            return _verResumenCommand ??= new MvxAsyncCommand(
                async () => await ExecuteVerResumenCommand(),
                () => CanExecuteVerResumenCommand());
        }
    }

    private async Task ExecuteVerResumenCommand()
    {
        try
        {
            // Passes Meta, IdOperacion, Flat and the card list on to the summary screen. Meta and
            // IdOperacion are read without a null check, so a null InputParameter throws and the
            // catch below handles it.
            await _navigationService.Navigate<ModificarMetodoAhorroRedondeoResumenViewModel, ModificarMetodoAhorroRedondeoResumenViewModelArgs>(new ModificarMetodoAhorroRedondeoResumenViewModelArgs()
            {
                Meta = this.InputParameter.Meta,
                IdOperacion = this.InputParameter.IdOperacion,
                Flat = InputParameter?.Flat,
                TarjetasAsociadas = InputParameter?.TarjetasAsociadas,
            });
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex);
        }
    }

    /// <summary>
    /// This is the opposite of CanExecuteVolverCommand, so at any time exactly one of the two
    /// commands is enabled.
    /// </summary>
    private bool CanExecuteVerResumenCommand()
    {
        return !HasError;
    }


    public IMvxAsyncCommand VolverCommand
    {
        get
        {
            return _volverCommand ??= new MvxAsyncCommand(
                async () => await ExecuteVolverCommand(),
                () => CanExecuteVolverCommand());
        }
    }

    private async Task ExecuteVolverCommand()
    {
        try
        {
            await _navigationService.Navigate<MisFinanzasViewModel, MisFinanzasViewModelArgs>(new MisFinanzasViewModelArgs()
            {
                TabMetaSeleccionado = true
            });
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex);
        }
    }

    /// <summary>
    /// Returning to the finances screen is enabled only in the error state.
    /// </summary>
    private bool CanExecuteVolverCommand()
    {
        return HasError;
    }

    public IMvxAsyncCommand CerrarCommand
    {
        get
        {
            // No can-execute predicate is given, so Cerrar is always enabled.
            return _cerrarCommand ??= new MvxAsyncCommand(
                async () => await ExecuteCerrarCommand());
        }
    }

    private async Task ExecuteCerrarCommand()
    {
        try
        {
            await _navigationService.Navigate<MisFinanzasViewModel, MisFinanzasViewModelArgs>(new MisFinanzasViewModelArgs()
            {
                TabMetaSeleccionado = true
            });
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex);
        }
    }

    public IMvxAsyncCommand DescargarAnexoCommand
    {
        get
        {
            return descargarAnexoCommand ??= new MvxAsyncCommand(
                async () => await ExecuteDescargarAnexoCommand());
        }
    }

    private async Task ExecuteDescargarAnexoCommand()
    {
        try
        {
            // IsBusyDocumento stays true while the receipt is fetched and opened. The finally
            // block clears it even when either call fails.
            this.IsBusyDocumento = true;

            // IdOperacion must hold a GUID string; a null or malformed value throws here and the
            // error is routed to HandleTalvotixError before any PDF is opened.
            var result = await Mvx.IoCProvider.Resolve<IOperativasMetasManager>().ObtenerJustificanteModificacionRedondeoTarjeta(new Guid(InputParameter.IdOperacion));

            // The file name is NombreDocumento, an underscore, the local date as ddMMyyyy, then
            // .pdf. For example, a name "Anexo" on the 7th of the 3rd month gives
            // "Anexo_0703yyyy.pdf", where yyyy is the year.
            await Mvx.IoCProvider.Resolve<IDocumentManager>().OpenPdf(result.Justificante, $"{result.NombreDocumento}_{DateTime.Now.ToString("ddMMyyyy")}.pdf", GetLocalizedText("Anexo"));
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex);
        }
        finally
        {
            this.IsBusyDocumento = false;
        }
    }

    public bool HasError
	{
		get => hasError;
		// The setter raises CanExecuteChanged even when SetProperty finds the value unchanged.
		// Reading the command properties here creates them if they do not exist yet.
		set 
        {
            SetProperty(ref hasError, value);

            ((IMvxCommand)VerResumenCommand).RaiseCanExecuteChanged();
            ((IMvxCommand)VolverCommand).RaiseCanExecuteChanged();
        }
	}

    public string Titulo
    {
        get => titulo;
        set { SetProperty(ref titulo, value); }
    }

    public string Descripcion
    {
        get => descripcion;
        set { SetProperty(ref descripcion, value); }

    }
}
