/*
 * Prepares the onboarding main screen. Initialize turns the busy loader on, loads the localized
 * title, and turns the loader off again in finally, so the flag is cleared whether or not the
 * lookup throws. The screen keeps no state of its own and defines no commands.
 */
using TorteZa.Core.Models;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Plugin.Messenger;
using MvvmCross.ViewModels;
using System;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{

    public class OnBoardingMainViewModel : BaseViewModel
    {
        public OnBoardingMainViewModel()
        {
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
            catch (Exception ex)
            {
                // Unlike the other screens, errors here pass true to HandleTalvotixError; the
                // loader is still cleared in finally.
                await HandleTalvotixError(ex, true);
            }
            finally
            {
                IsBusy = false;
            }
        }
    }

}
