/*
 * Base view model for a personal-finance report card. It holds the title, favourite flag, report
 * type and error state as bindable properties, and exposes two commands. One command navigates to
 * the finances screen through the custom navigation service resolved from the IoC container. The
 * other raises SeleccionadoComoFavorito so that a subscriber can act on the selection.
 */
using System.Threading.Tasks;
using TorteZa.Core.Models;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Logging;

namespace TorteZa.Core.ViewModels;

public class InformeFinanzasBaseViewModel : ModuloHomeBaseViewModel
{
    private string _titulo;
    private bool _favorito;

    public string Titulo
    {
        get => _titulo;
        set => SetProperty(ref _titulo, value);
    }

    public bool Favorito
    {
        get => _favorito;
        set => SetProperty(ref _favorito, value);
    }

    /// <summary>
    /// Raised by SeleccionarComoFavoritoCommand. This class never sets Favorito itself, so any
    /// change to Favorito has to come from a subscriber or another caller.
    /// </summary>
    public event EventHandler SeleccionadoComoFavorito;

    private TipoInformePfm _tipoInforme;
    public TipoInformePfm TipoInforme
    {
        get => _tipoInforme;
        set => SetProperty(ref _tipoInforme, value);
    }

    private bool _hasErrors;
    public bool HasErrors
    {
        get => _hasErrors;
        set => SetProperty(ref _hasErrors, value);
    }

    private string _errorMessage;
    public string ErrorMessage
    {
        get => _errorMessage;
        set => SetProperty(ref _errorMessage, value);
    }

    private IMvxCommand _showMisFinanzasCommand;
    public IMvxCommand ShowMisFinanzasCommand
    {
        // Created on first access and cached, so every binding gets the same command instance.
        get => _showMisFinanzasCommand ??= new MvxCommand(
            async () =>
            {
                if (CanExecuteShowMisFinanzasCommand())
                {
                    await ExecuteShowMisFinanzasCommand();
                }
            }, () => CanExecuteShowMisFinanzasCommand());
    }

    private async Task ExecuteShowMisFinanzasCommand()
    {
        if (!ShowMisFinanzasCommand.CanExecute())
        {
            return;
        }

        try
        {
            // Navigation always passes a fresh, empty args object. Any exception it throws is
            // caught and discarded, so the command completes silently.
            await Mvx.IoCProvider.Resolve<IMvxNavigationServiceCustom>().Navigate<MisFinanzasViewModel, MisFinanzasViewModelArgs>(new MisFinanzasViewModelArgs());
        }
        catch(Exception)
        { 
        }
    }

    private bool CanExecuteShowMisFinanzasCommand()
    {
        return true;
    }

    private IMvxCommand _seleccionarComoFavorito;
    public IMvxCommand SeleccionarComoFavoritoCommand
    {
        get =>
            _seleccionarComoFavorito ??= new MvxCommand(ExecuteSeleccionarComoFavoritoCommand, CanExecuteSeleccionarComoFavoritoCommand);
    }

    private void ExecuteSeleccionarComoFavoritoCommand()
    {
        this.SeleccionadoComoFavorito?.Invoke(this, EventArgs.Empty);
    }

    /// <summary>
    /// Disables the command once Favorito is true, so a report already marked as favourite cannot
    /// be selected again.
    /// </summary>
    private bool CanExecuteSeleccionarComoFavoritoCommand()
    {
        return !this.Favorito;
    }

}
