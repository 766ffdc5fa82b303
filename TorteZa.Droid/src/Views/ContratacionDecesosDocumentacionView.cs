/*
 * Fragment for a funeral insurance's pre-contract documents, shown in content_frame of the
 * MainViewModel activity on the back stack; isCacheableFragment false marks it as not cacheable
 * for the MvvmCross presenter.
 */
using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The pre-contract documents of a funeral insurance.
    /// </summary>
    [MvxFragmentPresentation(
        typeof(MainViewModel),
        Resource.Id.content_frame,
        true,
        isCacheableFragment: false
    )]
    [Register("torteza.droid.views.ContratacionDecesosDocumentacionView")]
    public class ContratacionDecesosDocumentacionView : BaseFragment<ContratacionDecesosDocumentacionViewModel>
    {
        /// <summary>
        /// Layout resource handed to the base fragment.
        /// </summary>
        protected override int FragmentId => Resource.Layout.fragment_contratacion_decesos_documentacion;
    }
}
