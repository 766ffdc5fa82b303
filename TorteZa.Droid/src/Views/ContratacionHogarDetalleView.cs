/*
 * Fragment for a home insurance's summary before signing, shown in frameNavHome of the
 * MainViewModel activity and added to the back stack. Its attribute is written positionally, so
 * the int.MinValue, null and string arguments fill the slots that come before the Inclusive
 * back-stack pop flag and the final false.
 */
using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The summary of a home insurance before it is signed, with its documents.
    /// </summary>
    [MvxFragmentPresentation(
            typeof(MainViewModel),
            Resource.Id.frameNavHome,
            true,
            int.MinValue,
            int.MinValue,
            int.MinValue,
            int.MinValue,
            int.MinValue,
            null,
            false,
            null,
            "",
            MvvmCross.Platforms.Android.Presenters.Attributes.MvxPopBackStack.Inclusive,
            false)]
    [Register("torteza.droid.views.ContratacionHogarDetalleView")]
    public class ContratacionHogarDetalleView : BaseFragment<ContratacionHogarDetalleViewModel>
    {
        protected override int FragmentId => Resource.Layout.fragment_contratacion_hogar_detalle;
    }
}
