using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The filter of a loan's movements, handed back to the loans.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.PrestamosFiltroView")]
    public class PrestamosFiltroView : BaseFragment<PrestamosFiltroViewModel>
    {
        protected override int FragmentId => Resource.Layout.fragment_prestamos_filtro;
    }
}
