using MvvmCross.Commands;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// An in-app banner shown on a screen: the campaign code it stands for and the command that
    /// hides it.
    /// </summary>
    public class BannerInAppViewModel : ParcialBaseViewModel
    {
        public string Codigo { get; set; }
        public IMvxAsyncCommand<BannerInAppViewModel> OcultarCommand { get; set; }
    }
}
