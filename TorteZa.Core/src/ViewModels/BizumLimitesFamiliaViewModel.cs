/*
 * Shows a family limit amount for Bizum. Initialize sets the localized title and raises IsBusy,
 * waits one second, and then copies the total limit from the navigation argument into a bindable
 * property. Any failure goes to HandleTalvotixError with navigateBack set, and IsBusy is cleared
 * in every case.
 */
using System;
using System.Threading.Tasks;
using TorteZa.Core.Managers;
using TorteZa.Core.Models;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using MvvmCross.Logging;
using MvvmCross.Plugin.Messenger;

namespace TorteZa.Core.ViewModels
{
    public class BizumLimitesFamiliaViewModel : BaseViewModel<BizumLimitesFamiliaViewModelArgs>
    {
        #region Constructor


        public BizumLimitesFamiliaViewModel() : base()
        {

        }

        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {

                IsBusy = true;

                //inicializamos la pantalla 
                Title = GetLocalizedText("Title");

                // Waits one second with IsBusy still true, so the limit value appears only after
                // the delay.
                await Task.Delay(1000);
                // A null InputParameter throws here and ends in the catch, which navigates back.
                TotalLimiteFamilia = InputParameter.TotalLimiteFamilia;
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e, navigateBack: true);
            }
            finally
            {
                IsBusy = false;
            }

        }
        #region Propiedades


        AmountViewModel _TotalLimiteFamilia;
        public AmountViewModel TotalLimiteFamilia
        {
            get { return _TotalLimiteFamilia; }
            set { SetProperty(ref _TotalLimiteFamilia, value); }

        }


        #endregion


        #endregion

    }
}
