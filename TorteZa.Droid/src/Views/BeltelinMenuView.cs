/*
 * Menu fragment placed in the main activity's menu_container without a back stack entry. Its view
 * is built with BindingInflate against this fragment's binding context. The host activity is kept
 * as its MenuView.IMenuViewHandler from OnAttach to OnDetach. The back arrow, the close-session
 * row and the full-version button share one click handler that asks the host to close the drawer.
 */
using System;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.App;
using AndroidX.Core.Content;
using TorteZa.Core.ViewModels;
using MvvmCross.DroidX.RecyclerView;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using MvvmCross.Plugin.Messenger;
using MvvmCross.Platforms.Android.Views.Fragments;
using MvvmCross.IoC;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding.Views;
using Google.Android.Material.AppBar;
using Android.Content.PM;
using Google.Android.Material.BottomNavigation;
using MvvmCross.Commands;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(ActivityHostViewModelType = typeof(BeltelinMainViewModel), FragmentContentId = Resource.Id.menu_container, AddToBackStack = false)]
    [Register("torteza.droid.views.BeltelinMenuView")]
    public class BeltelinMenuView : MvxFragment<BeltelinMenuViewModel>
    {

        MenuView.IMenuViewHandler _handler;
        private CustomImageView btToolBarAtras;
        private LinearLayout llCerrarSesion;
        private CustomButton btVersionCompleta;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // The base result is discarded; the returned view is the one inflated with bindings
            // below.
            base.OnCreateView(inflater, container, savedInstanceState);

            // With a null parent, the inflated root is not attached to any container.
            var view = this.BindingInflate(Resource.Layout.beltelin_menu_view, null);

            btToolBarAtras = view.FindViewById<CustomImageView>(Resource.Id.bt_toolbar_atras);
            llCerrarSesion = view.FindViewById<LinearLayout>(Resource.Id.ll_cerrar_sesion);
            btVersionCompleta = view.FindViewById<CustomButton>(Resource.Id.bt_version_completa);

            return view;
        }

        public override void OnResume()
        {
            base.OnResume();
            // One handler serves all three views. It is attached in OnResume and removed in
            // OnPause.
            btToolBarAtras.Click += View_Click;
            llCerrarSesion.Click += View_Click;
            btVersionCompleta.Click += View_Click;
        }

        public override void OnPause()
        {
        
            base.OnPause();
            btToolBarAtras.Click -= View_Click;
            llCerrarSesion.Click -= View_Click;
            btVersionCompleta.Click -= View_Click;
        }

        public override void OnAttach(Context context)
        {
            base.OnAttach(context);
            // Only a host that implements the handler interface is stored; otherwise _handler
            // stays null.
            if (context is MenuView.IMenuViewHandler)
            {
                _handler = (MenuView.IMenuViewHandler)context;
            }
        }

        public override void OnDetach()
        {
            base.OnDetach();
            // Cleared so the fragment no longer refers to the activity once detached.
            _handler = null;
        }

        private void View_Click(object sender, EventArgs e)
        {
            // Only an exact BeltelinMainView host closes the drawer, and the handler must have
            // been set in OnAttach.
            if (Activity != null && Activity.GetType() == typeof(BeltelinMainView))
            {                
                _handler.CloseDrawerLayoutOnItemSelected();
            }
        }
    }
}
