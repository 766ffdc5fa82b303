/*
 * Loads the inbox groups once, during initialization, from the IBuzonManager resolved through the
 * IoC container, and exposes them as Grupos for binding. A null result becomes an empty list, so
 * the view always binds to a list. Failures go to HandleTalvotixError, and IsBusy is reset in
 * finally. Selecting an entry navigates to the view model type that the entry carries.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using MvvmCross.Commands;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Models;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// The customer's inbox: its entries in groups, as the inbox manager gives them; a picked
    /// entry opens its screen.
    /// </summary>
    public class BuzonIntroViewModel : BaseViewModel
    {
        private List<ItemGroup<BuzonIntroItemViewModel>> _grupos;
        public List<ItemGroup<BuzonIntroItemViewModel>> Grupos { get => _grupos; set => SetProperty(ref _grupos, value); }

        private IMvxAsyncCommand<BuzonIntroItemViewModel> _seleccionarEntradaCommand;
        /// <summary>
        /// Created on first access and then reused. The entry passed in must not be null, because
        /// its ViewModelType is read directly.
        /// </summary>
        public IMvxAsyncCommand<BuzonIntroItemViewModel> SeleccionarEntradaCommand =>
            _seleccionarEntradaCommand ??= new MvxAsyncCommand<BuzonIntroItemViewModel>(entrada => _navigationService.Navigate(entrada.ViewModelType));

        public override async Task Initialize()
        {
            await base.Initialize();
            // Title is set before the try, so it is in place even if loading fails.
            Title = GetLocalizedText("Title");
            try
            {
                IsBusy = true;
                var grupos = await Mvx.IoCProvider.Resolve<IBuzonManager>().LoadBuzonIntro();
                Grupos = grupos?.ToList() ?? new List<ItemGroup<BuzonIntroItemViewModel>>();
            }
            catch (System.Exception ex)
            {
                await HandleTalvotixError(ex);
            }
            finally
            {
                IsBusy = false;
            }
        }
    }
}
