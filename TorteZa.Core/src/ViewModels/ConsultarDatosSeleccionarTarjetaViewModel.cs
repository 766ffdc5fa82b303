/*
 * Lets the user choose the card whose data will be looked up. Initialize loads the user's cards
 * and keeps those that are operable, active, not expired and allowed by
 * DebeMostrarTarjetaConsultarPin. It adds a plastic image and BIN to each one, or shows an alert
 * and returns to the root view when none qualify. Choosing a card flags it as the only selected
 * one, collapses the list and enables SiguienteCommand. SiguienteCommand navigates to the detail
 * screen with that card and _flat.
 */
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.JaltatixManagers.Tarjetas;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels;

public class ConsultarDatosSeleccionarTarjetaViewModel : BaseReturnableWizardViewModel
{
    #region Propiedades

    private PropiedadesFlat _flat;
    private IList<TarjetasItemViewModel> _tarjetas;
    private TarjetasItemViewModel _tarjetaSeleccionada;
    private IMvxCommand<TarjetasItemViewModel> seleccionarTarjetaCommand;
    private bool _tarjetasExpanded;
    private IMvxAsyncCommand _siguienteCommand;

    #endregion

    protected override bool IsNonReturnableCheckpoint => false;

    public override bool UsarAspaParaCancelar => true;

    #region Ctr

    public ConsultarDatosSeleccionarTarjetaViewModel()
    {
    }

    #endregion

    public override async Task Initialize()
    {
        await base.Initialize();

        try
        {
            IsBusy = true;
            Title = GetLocalizedText("Title");
            await LoadTarjetasAsync();
            // Also true when every card was filtered out, because LoadTarjetasAsync leaves
            // Tarjetas unassigned in that case.
            if (Tarjetas == null || !Tarjetas.Any())
            {
                await _navigationService.ShowAlertDialogAsync(GetLocalizedSharedText("SinTarjetas"), "", "OK");
                await _navigationService.ChangePresentation(new RootViewPresentationHint());
            }
        }
        catch (Exception e)
        {
            await HandleTalvotixError(e, true);
        }
        finally
        {
            IsBusy = false;
        }
    }

    private async Task LoadTarjetasAsync()
    {
        var _tarjetasManager = Mvx.IoCProvider.Resolve<ITarjetaManager>();
        var misTarjetas = await _tarjetasManager.GetMisTarjetas(true);
        // The expiry test lowercases Situacion before the substring check, so a situation of
        // "Caducada" or "CADUCADA" is excluded as well.
        var tarjetasTemp = misTarjetas
            .Where(t => t.EsOperable && t.InformacionGeneral.Activa
                                     && !t.InformacionGeneral.Situacion.ToLower().Contains("caducada")
                                     && _tarjetasManager.DebeMostrarTarjetaConsultarPin(t.Numero))
            .Select(t => new TarjetasItemViewModel(t))
            .ToList();

        // Tarjetas is assigned only when at least one card passes the filter. On the first load it
        // otherwise stays null.
        if (tarjetasTemp != null && tarjetasTemp.Any())
        {
            foreach (var item in tarjetasTemp)
            {
                // One plastic request per card, awaited one after another, so load time grows with
                // the number of cards.
                var plastico = await _tarjetasManager.GetPlasticoTarjeta(item.Numero);
                // The image needs both the response and its Plastico. The BIN needs only the
                // response.
                if (plastico?.Plastico != null)
                    item.Plastico = plastico.Plastico.Imagen;
                if (plastico != null)
                    item.Bin = plastico.Bin;
            }
            
            Tarjetas = tarjetasTemp;
        }
    }

    #region Tarjetas

    public IList<TarjetasItemViewModel> Tarjetas
    {
        get => _tarjetas;
        set => SetProperty(ref _tarjetas, value);
    }

    public TarjetasItemViewModel TarjetaSeleccionada
    {
        get => _tarjetaSeleccionada;
        set {
            SetProperty(ref _tarjetaSeleccionada, value);
            // Raised on every set, so the Next button follows the current selection.
            SiguienteCommand.RaiseCanExecuteChanged();
        }
    }

    #region SeleccionarTarjetaCommand

    public IMvxCommand<TarjetasItemViewModel> SeleccionarTarjetaCommand =>
        seleccionarTarjetaCommand ??
        (seleccionarTarjetaCommand =
            new MvxCommand<TarjetasItemViewModel>(
                (TarjetasItemViewModel tarjeta) => { ExecuteSeleccionarTarjetaCommand(tarjeta); },
                (TarjetasItemViewModel tarjeta) => { return CanExecuteSeleccionarTarjetaCommand(tarjeta); }));

    private void ExecuteSeleccionarTarjetaCommand(TarjetasItemViewModel tarjeta)
    {
        // Choosing the card that is already selected does nothing, and the list stays expanded.
        if (TarjetaSeleccionada != tarjeta)
        {
            foreach (var tarjetaTemp in Tarjetas)
            {
                // Cards are matched by Numero, so exactly the card with that number keeps the
                // flag.
                tarjetaTemp.Seleccionada = tarjetaTemp.Numero == tarjeta.Numero ? true : false;
            }

            tarjeta.Seleccionada = true;
            TarjetaSeleccionada = tarjeta;
            TarjetasExpanded = false;
        }
    }

    private bool CanExecuteSeleccionarTarjetaCommand(TarjetasItemViewModel tarjeta)
    {
        // A null argument disables the command.
        return tarjeta != null;
    }

    #endregion

    public bool TarjetasExpanded
    {
        get => _tarjetasExpanded;
        set => SetProperty(ref _tarjetasExpanded, value);
    }

    #endregion

    #region SiguienteCommand

    public IMvxAsyncCommand SiguienteCommand => _siguienteCommand ??= new MvxAsyncCommand(
        async () =>
        {
            await ExecuteSiguienteCommand();
        },
        CanExecuteSiguienteCommand);

    private async Task ExecuteSiguienteCommand()
    {
        try
        {
            // The detail screen receives the selected item view model and _flat unchanged.
            var args = new ConsultarDatosDetalleViewModelArgs()
            {
                Tarjeta = TarjetaSeleccionada,
                Flat = _flat,
            };
            await _navigationService.Navigate<ConsultarDatosDetalleViewModel, ConsultarDatosDetalleViewModelArgs>(args);
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex);
        }
    }

    private bool CanExecuteSiguienteCommand()
    {
        // Enabled only once a card has been selected.
        return TarjetaSeleccionada is not null;
    }

    #endregion
}
