/*
 * About screen for notification settings. Initialize sets the title and loads an image into
 * RutaImagen, and OcultarToolbarInferior hides the bottom toolbar. VolverCommand closes this view
 * model.
 */
using System;
using TorteZa.Core.Services;
using MvvmCross.Commands;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels;

public class NotificacionesConfigurarAcercaDeViewModel : BaseWizardViewModel
{
    private IMvxAsyncCommand _volverCommand;
    private byte[] _rutaImagen;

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
        Title = GetLocalizedText("Title");
        // RutaImagen holds image bytes, not a path, and stays null until ObtenerImagen returns.
        RutaImagen = await ObtenerImagen("acercanotificacionesmisfinanzas");
    }

    public IMvxAsyncCommand VolverCommand
    {
        get
        {
            return _volverCommand
                   ?? (_volverCommand = new MvxAsyncCommand(async () => { await ExecuteVolverCommand(); },
                       () => { return CanExecuteVolverCommand(); }));
        }
    }

    private async Task ExecuteVolverCommand()
    {
        try
        {
            await _navigationService.Close(this);
            return;
        }
        catch (Exception e)
        {
            await HandleTalvotixError(e, false, "Client Operation");
        }
    }

    private bool CanExecuteVolverCommand()
    {
        return true;
    }

    public byte[] RutaImagen
    {
        get { return _rutaImagen; }
        set { SetProperty(ref _rutaImagen, value); }
    }
}
