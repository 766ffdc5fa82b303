/*
 * Fragment for signing one multi-signature operation, hosted by MainViewModel's activity in
 * content_frame and added to the back stack.
 */
using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The signature of a single multi-signature operation.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.MultiFirmaIndividualFirmaView")]
    public class MultiFirmaIndividualFirmaView : BaseFragment<MultiFirmaIndividualFirmaViewModel>
    {
        /// <summary>
        /// This layout id shares the class's name.
        /// </summary>
        protected override int FragmentId => Resource.Layout.MultiFirmaIndividualFirmaView;
    }
}
