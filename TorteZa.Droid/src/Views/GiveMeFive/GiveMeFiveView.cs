/*
 * Shows the GiveMeFive layout as a full-window MvvmCross dialog fragment. OnCreateDialog runs
 * before OnCreateView; it paints the dialog window with the overlay colour and sets Fill gravity
 * so the dialog covers the screen. OnCreateView then inflates the bound layout and adds a window
 * focus listener built with the hosting activity.
 */
using Android.App;
using Android.OS;
using Android.Runtime;
using Android.Views;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using MvvmCross.Platforms.Android.Views.Fragments;
using TorteZa.Droid.Views.Main.Common;
using MvvmCross;
using TorteZa.Core.Services;
using MvvmCross.DroidX.RecyclerView;
using MvvmCross.Platforms.Android.Views;

namespace TorteZa.Droid.Views.GiveMeFive
{
    [MvxDialogFragmentPresentation]
    [Register("torteza.droid.views.GiveMeFiveView")]
    public class GiveMeFiveView : MvxDialogFragment<GiveMeFiveViewModel>
    {
        private Android.App.Dialog dialog;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // The base result is discarded, and the layout is inflated through BindingInflate so
            // its bindings attach to the view model.
            base.OnCreateView(inflater, container, savedInstanceState);

            var view = this.BindingInflate(Resource.Layout.fragment_giveme_five, null);

            view?.ViewTreeObserver?.AddOnWindowFocusChangeListener(new WindowFocusChangeListenerCustom(Activity));

            return view;
        }
        
        public override void OnResume()
        {
            base.OnResume();
        }
        
        public override void OnPause()
        {
            base.OnPause();
        }
        
        public override Android.App.Dialog OnCreateDialog(Bundle savedInstanceState)
        {
            dialog = base.OnCreateDialog(savedInstanceState);
            // Replaces the default window background with the overlay colour, so the area around
            // the layout shows that colour.
            dialog.Window.SetBackgroundDrawable(new Android.Graphics.Drawables.ColorDrawable(Resources.GetColor(Resource.Color.color_overlay)));
            dialog.Window.SetGravity(GravityFlags.Fill);

            return dialog;
        }
    }
}
