using TorteZa.Core.JaltatixManagers;
using System;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels;

/// <summary>
/// Opened by the Android activity that a notification or an in-app message launches, written from
/// it and from ShortcutsDeeplinkViewModel: the link, with the push's data where there is one, is
/// registered as a transaction and then processed as pending.
/// </summary>
public class NotificationsDeeplinkViewModel : BaseViewModel
{
    private readonly INotificationsDeepLinkManager _notificationsDeepLinkManager;

    public NotificationsDeeplinkViewModel(INotificationsDeepLinkManager notificationsDeepLinkManager)
    {
        _notificationsDeepLinkManager = notificationsDeepLinkManager;
    }

    public async Task ProcessDeepLinkData(Uri url, string payloadData = null)
    {
        await _notificationsDeepLinkManager.CrearTransaccionDeeplink(url, payloadData);

        await Task.Delay(500);
        await _notificationsDeepLinkManager.ProcesaDeeplinkPendiente(false);
    }
}
