/*
 * Base for MvvmCross fragments hosted in an activity. OnCreateView inflates the subclass's
 * FragmentId layout with bindings. On each resume the fragment sets its title and publishes three
 * messenger messages built from its view model: the available operations, the top toolbar flag and
 * the bottom menu flag. OnAttach and OnDetach keep a reference to the host while it implements the
 * fragment handler or keyboard handler interface. On tablets, configuration changes call the
 * OnLandscape or OnPortrait hook.
 */
using Android.Content;
using Android.Content.Res;
using Android.OS;
using Android.Runtime;
using Android.Views;
using AndroidX.AppCompat.App;
using AndroidX.AppCompat.Widget;
using AndroidX.Biometric;
using Google.Android.Material.FloatingActionButton;
using TorteZa.Core.Helpers;
using TorteZa.Core.Messages;
using TorteZa.Core.Models;
using TorteZa.Core.ViewModels;
using TorteZa.Droid.Converters;
using TorteZa.Droid.ViewModels;
using TorteZa.Droid.Views.Main.Common;
using Microsoft.Maui.Devices;
using MvvmCross;
using MvvmCross.Base;
using MvvmCross.Binding;
using MvvmCross.Binding.Converters;
using MvvmCross.Plugin.Messenger;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using MvvmCross.Platforms.Android.Views.AppCompat;
using MvvmCross.Platforms.Android.Views.Fragments;


namespace TorteZa.Droid.Views
{
    public abstract class BaseFragment : MvxFragment
    {

        protected abstract int FragmentId { get; }

        Toolbar _toolbar;
        MvxActionBarDrawerToggle _drawerToggle;

        /// <summary>
        /// Set in OnAttach only when the host context implements the interface, and cleared in
        /// OnDetach. It is null outside that window or when the host does not implement it.
        /// </summary>
        protected IMainViewFragmentHandler mMainViewFragmentHandler;
        protected IKeyboardHandler mKeyboardHandler;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);

            // The parent is null, so the layout is inflated without being attached; the fragment
            // manager adds the returned view.
            return this.BindingInflate(FragmentId, null);
        }

        protected bool IsLandscape()
        {
            return LayoutHelper.IsLandscape(this.Activity);
        }

        protected bool IsTablet()
        {
            return DeviceInfo.Idiom == DeviceIdiom.Tablet;
        }

        protected virtual void OnLandscape()
        {

        }

        protected virtual void OnPortrait()
        {

        }

        public override void OnViewCreated(View view, Bundle savedInstanceState)
        {
            base.OnViewCreated(view, savedInstanceState);
        }

        public override void OnConfigurationChanged(Configuration newConfig)
        {
            base.OnConfigurationChanged(newConfig);

            if (_toolbar != null)
                _drawerToggle.OnConfigurationChanged(newConfig);

            // Only tablets get the orientation hooks; on phones a rotation calls neither.
            if (IsTablet())
            {
                if (IsLandscape())
                    OnLandscape();
                else
                    OnPortrait();
            }
        }

        public override void OnActivityCreated(Bundle savedInstanceState)
        {
            base.OnActivityCreated(savedInstanceState);

            if (_toolbar != null)
                _drawerToggle.SyncState();
        }


        public virtual bool IsDocumentView() { return false; }

        public virtual bool IsConfirmationView() { return false; }


        public override void OnResume()
        {
            base.OnResume();
            SetTitleFromViewModel();

            RefrescoOperations();
            RefrescoVisibilidadToolbarSuperior();
            RefrescoVisibilidadMenuInferior();
        }

        private void RefrescoVisibilidadToolbarSuperior()
        {
            // The view model must implement IBaseViewModel, or this cast throws
            // InvalidCastException on every resume. The bottom menu helper uses the same cast.
            var msg = new MostrarOcultarToolbarSuperiorMessage(this, ((IBaseViewModel)this.ViewModel).MostrarToolbarSuperior);
            var messenger = Mvx.IoCProvider.Resolve<IMvxMessenger>();
            // The messenger is resolved from the IoC container on each call, and the message
            // carries this fragment as its sender.
            messenger.Publish(msg);
        }

        private void RefrescoVisibilidadMenuInferior()
        {
            var msg = new MostrarOcultarBotoneraMenuOperarMessage(this, ((IBaseViewModel)this.ViewModel).MostrarToolbarInferior);
            var messenger = Mvx.IoCProvider.Resolve<IMvxMessenger>();
            messenger.Publish(msg);
        }

        private void RefrescoOperations()
        {
            var messenger = Mvx.IoCProvider.Resolve<IMvxMessenger>();

            // A view model without operations still gets a message, with null operations, so every
            // resume publishes one operations message.
            if (this.ViewModel is IBaseOperativesViewModel)
            {
                var thisModel = (IBaseOperativesViewModel)this.ViewModel;
                var msg = new MenuOperarOperativasMessage(this, thisModel.Operations);
                messenger.Publish(msg);
            }
            else
            {
                var msg = new MenuOperarOperativasMessage(this, null);
                messenger.Publish(msg);
            }
        }


        public override void OnAttach(Context context)
        {
            base.OnAttach(context);

            if (context is IMainViewFragmentHandler)
            {
                mMainViewFragmentHandler = (IMainViewFragmentHandler)context;
            }

            if (context is IKeyboardHandler)
            {
                mKeyboardHandler = (IKeyboardHandler)context;
            }
        }

        public override void OnDetach()
        {
            base.OnDetach();
            mMainViewFragmentHandler = null;
            mKeyboardHandler = null;
        }

        public void CloseSoftKeyboard(bool clearfocus = true)
        {
            // Tests the current Activity's type instead of using mKeyboardHandler. When the
            // activity does not implement IKeyboardHandler, the call does nothing.
            if (typeof(IKeyboardHandler).IsAssignableFrom(Activity.GetType()))
            {
                var activity = (IKeyboardHandler)this.Activity;
                activity.CloseSoftKeyboard(clearfocus);
            }
        }

        /// <summary>
        /// Called first in OnResume, and each concrete fragment must supply it.
        /// </summary>
        public abstract void SetTitleFromViewModel();
    }
}
