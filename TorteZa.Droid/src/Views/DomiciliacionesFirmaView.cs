/*
 * Signature-step fragment shown in the main activity's content frame. It inflates its layout
 * through the base class and adds no behavior of its own. Its lifecycle overrides only forward to
 * the base class.
 */
using AndroidX.AppCompat.Widget;
using Android.Text;
using Android.Text.Style;
using Android.Widget;
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;
using Android.Views;
using AndroidX.AppCompat.App;
using Android.Util;
using AndroidX.RecyclerView.Widget;
using TorteZa.Core.Helpers;
using TorteZa.Core.ViewModels;
using TorteZa.Droid.Helpers;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Base;
using MvvmCross.DroidX.RecyclerView;
using MvvmCross.Plugin.Color.Platforms.Android;
using MvvmCross.Platforms.Android.Binding;
using MvvmCross.Platforms.Android.Binding.Views;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using MvvmCross.Platforms.Android.Views;
using MvvmCross.Plugin.Messenger;
using MvvmCross.ViewModels;
using MvvmCross.Plugin.Color;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.main_content_frame, true)]
    [Register("torteza.droid.views.DomiciliacionesFirmaView")]
    public class DomiciliacionesFirmaView : BaseFragment<DomiciliacionesFirmaViewModel>
    {
        private MvxFrameControl llFirma;
        private ScrollView scrollview;
        private FirmaV2Fragment mFirmaFragment;

        /// <summary>
        /// Layout resource this fragment hands to its base class. Everything displayed comes from
        /// that resource.
        /// </summary>
        protected override int FragmentId => Resource.Layout.view_domiciliacion_firma;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // The root view comes from the base class unchanged.
            View view = base.OnCreateView(inflater, container, savedInstanceState);

            return view;
        }

        public override void OnResume()
        {
            // The override simply forwards to the base.
            base.OnResume();
        }

        public override void OnPause()
        {
            base.OnPause();
        }
    }
}
