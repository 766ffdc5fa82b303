/*
 * Backs a screen that only shows a localized title and offers an exit action. SalirNotificacion
 * picks the exit by platform and session. On Android without a signed-in user, it asks the
 * presentation layer to close the current activity. On Android with a user, it closes itself and
 * then opens the home summary. On other platforms, it sends a root-view presentation hint.
 */
#nullable enable

using System;
using System.Threading.Tasks;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Models;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services;
using TorteZa.Core.Services.AdobeAnalyticsService;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Logging;
using MvvmCross.ViewModels;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Has no members; it only supplies the type argument that the generic base class requires.
    /// </summary>
    public class FIDOValidacionOfflineViewModelArgs
    {
    }

    public class FIDOValidacionOfflineViewModel
        : BaseViewModel<FIDOValidacionOfflineViewModelArgs>
    {
        public FIDOValidacionOfflineViewModel()
        {
        }

        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
            finally
            {
                IsBusy = false;
            }
        }

        public async Task SalirNotificacion()
        {
            try
            {
                if (App.IsAndroid())
                {
                    if (App.Usuario == null)
                    {
                        await _navigationService.ChangePresentation(
                            new CloseCurrentAndroidActivityPresentationHint());
                        return;
                    }

                    // The screen is closed before the home summary is opened, so the exit lands on
                    // home without this screen left underneath it.
                    await _navigationService.Close(this);

                    await _navigationService.Navigate<HomeResumenViewModel>(null);

                    return;
                }

                await _navigationService.ChangePresentation(
                    new RootViewPresentationHint(false));
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }
    }
}
