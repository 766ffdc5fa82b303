/*
 * Android-only entry point for shortcut deep links. Initialize throws NotSupportedException on any
 * other platform, and ProcessDeepLinkData hands the link to the injected notifications deep link
 * manager.
 */
using TorteZa.Core.JaltatixManagers;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using MvvmCross.ViewModels;
using System;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels;

public class ShortcutsDeeplinkViewModel : BaseViewModel
{
    private readonly INotificationsDeepLinkManager _notificationsDeepLinkManager;

    public ShortcutsDeeplinkViewModel(INotificationsDeepLinkManager notificationsDeepLinkManager)
    {
        _notificationsDeepLinkManager = notificationsDeepLinkManager;
    }

    public async override Task Initialize()
    {
        await base.Initialize();

        if (App.IsAndroid() == false)
        {
            throw new NotSupportedException("Este ViewModel solo debe ser usado por Android");
        }
    }

    /// <summary>
    /// First registers the URL as a deep link transaction, waits 500 ms, then processes the pending
    /// link. Processing relies on the entry the first call creates, so these calls must stay in
    /// this order.
    /// </summary>
    public async Task ProcessDeepLinkData(Uri url)
    {
        await _notificationsDeepLinkManager.CrearTransaccionDeeplink(url, null);
        
        await Task.Delay(500);
        await _notificationsDeepLinkManager.ProcesaDeeplinkPendiente(false);
    }
}
