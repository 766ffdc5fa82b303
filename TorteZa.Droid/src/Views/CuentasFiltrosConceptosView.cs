using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The concepts offered to the account movements' filter; the one picked goes back to the filter.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.CuentasFiltrosConceptosView")]
    public class CuentasFiltrosConceptosView : BaseFragment<CuentasFiltrosConceptosViewModel>
    {
        protected override int FragmentId => Resource.Layout.fragment_cuentasfiltrosconceptos;
    }
}
