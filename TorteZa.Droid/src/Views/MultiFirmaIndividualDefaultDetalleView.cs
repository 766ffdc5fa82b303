using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The details of an operation of a kind with no screen of its own to sign on its own, before its signature.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.MultiFirmaIndividualDefaultDetalleView")]
    public class MultiFirmaIndividualDefaultDetalleView : BaseFragment<MultiFirmaIndividualDefaultDetalleViewModel>
    {
        protected override int FragmentId => Resource.Layout.MultiFirmaIndividualDefaultDetalleView;
    }
}
