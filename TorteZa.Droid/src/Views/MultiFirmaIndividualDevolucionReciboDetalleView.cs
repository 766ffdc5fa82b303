using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The details of a bill return to sign on its own, before its signature.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.MultiFirmaIndividualDevolucionReciboDetalleView")]
    public class MultiFirmaIndividualDevolucionReciboDetalleView : BaseFragment<MultiFirmaIndividualDevolucionReciboDetalleViewModel>
    {
        protected override int FragmentId => Resource.Layout.MultiFirmaIndividualDevolucionReciboDetalleView;
    }
}
