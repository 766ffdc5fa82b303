/*
 * Provides the fragment for MovimientoAttachmentViewModel, shown in MainViewModel's content frame
 * and added to the back stack. It overrides only FragmentId and leaves all view setup and
 * lifecycle handling to BaseFragment.
 */
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Systems;
using Android.Views;
using AndroidX.AppCompat.Widget;
using AndroidX.Core.Content;
using AndroidX.Lifecycle;
using TorteZa.Core;
using TorteZa.Core.ViewModels;
using TorteZa.Droid;
using Java.IO;
using MvvmCross.IoC;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, addToBackStack: true, popBackStack: MvvmCross.Platforms.Android.Presenters.Attributes.MvxPopBackStack.PopToTop)]
    [Register("torteza.droid.views.MovimientoAttachmentView")]
    public class MovimientoAttachmentView : BaseFragment<MovimientoAttachmentViewModel>
    {

        protected override int FragmentId => 2131560109;
    }
}
