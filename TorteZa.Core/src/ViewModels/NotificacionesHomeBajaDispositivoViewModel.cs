/*
 * Shows the device-removal notice screen. It sets a localized title on initialization, and its
 * accept command leaves the screen in a way that depends on the platform. The notifications
 * manager is resolved from the IoC container when the view model is constructed.
 */
using TorteZa.Core.Managers;
using MvvmCross;
using MvvmCross.Commands;

namespace TorteZa.Core.ViewModels;

public class NotificacionesHomeBajaDispositivoViewModel : BaseViewModel
{
    private readonly INotificacionesManager _notificacionesManager;

    private IMvxAsyncCommand _aceptarCommand;

    public NotificacionesHomeBajaDispositivoViewModel()
    {
        _notificacionesManager = Mvx.IoCProvider.Resolve<INotificacionesManager>();
    }

    public override void Prepare()
    {
        base.Prepare();
    }

    public override async Task Initialize()
    {
        await base.Initialize();

        try
        {
            IsBusy = true;

            Title = GetLocalizedText("Title");
        }
        catch (Exception exception)
        {
            await HandleTalvotixError(exception);
        }
        finally
        {
            IsBusy = false;
        }
    }

    public IMvxAsyncCommand AceptarCommand => _aceptarCommand ?? (_aceptarCommand = new MvxAsyncCommand((async () => await ExecuteAceptarCommand())));

    /// <summary>
    /// On iOS this view model closes itself. On Android it navigates to HomePublicV2ViewModel
    /// instead. On any other platform nothing happens.
    /// </summary>
    private async Task ExecuteAceptarCommand()
    {
        if (App.IsiOS())
        {
            await _navigationService.Close(this);
        }
        else if (App.IsAndroid())
        {
            await _navigationService.Navigate<HomePublicV2ViewModel>();
        }
    }
}
