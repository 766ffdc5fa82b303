using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Models;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// The customer's inbox: its entries in groups, as the inbox manager gives them.
    /// </summary>
    public class BuzonIntroViewModel : BaseViewModel
    {
        private List<ItemGroup<BuzonIntroItemViewModel>> _grupos;
        public List<ItemGroup<BuzonIntroItemViewModel>> Grupos { get => _grupos; set => SetProperty(ref _grupos, value); }

        public override async Task Initialize()
        {
            await base.Initialize();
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
