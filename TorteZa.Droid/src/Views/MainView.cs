#region Namespace Inclusions

using System.Linq;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Net;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.Fragment.App;
using TorteZa.Core;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Helpers;
using TorteZa.Core.Localization;
using TorteZa.Core.Models;
using TorteZa.Core.ViewModels;
using Java.Lang;
using MvvmCross;
using MvvmCross.Plugin.Color.Platforms.Android;
using MvvmCross.Platforms.Android.Core;
using MvvmCross.Platforms.Android.Presenters;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using ZXing.Net.Mobile.Android;
using static MvvmCross.Plugin.Color.Platforms.Android.MvxColorValueConverter;
using Exception = System.Exception;

#endregion // #region Namespace Inclusions

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// Vista Principal de la aplicación.
    /// </summary>
    [Activity(Exported = true, LaunchMode = LaunchMode.SingleTask, ScreenOrientation = ScreenOrientation.Unspecified)]
    [IntentFilter(new[] { Android.Content.Intent.ActionView },
        Categories = new[] { Android.Content.Intent.CategoryDefault },
        DataScheme = "torteza", DataHost = "main")]
    public class MainView : BaseOperableActivity<MainViewModel>, MenuView.IMenuViewHandler, IMainViewFragmentHandler, ITutorialOverlayDialogHandler, ITutorialViewFragmentHandler, IDialogInterfaceOnDismissListener
    {
        #region Fields&Properties

        // Toolbar title text, hidden in favour of the logo when a fragment reports no title.
        CustomTextView tvToolBarTitle;
        // Toolbar cancel action; the click wiring in OnResume and OnPause checks it for null.
        CustomTextView tvToolbarCancelar;
        ImageView tvToolBarLogo;
        ImageView ivBackArrow;
        RelativeLayout rlToolBarMail;
        RelativeLayout rlToolBarAjustesUsuario;
        LinearLayout llMenu;
        // Latest tutorial overlay. It is replaced on each tutorial request and dismissed by any of
        // its three answer callbacks.
        TutorialOverlayDialogFragment tutorialDialogFragment;
        View activityRootView;
        View loadingView;
        public static readonly string KeyDestino = "destino";
        public static readonly string KeyDestinoId = "destinoId";
        public static readonly string KeyData = "data";
        // Side navigation container; on tablets its width is forced to 300 dp after layout.
        private View navigation_fragment_container;

        // When true, back presses go to the current fragment's view model instead of popping the
        // fragment; it is set through ActivateOnbackNavigation.
        public bool OnBackNavigation { get; set; }

        #endregion // #region Fields&Properties

        #region UI.Events

        void oi()
        {
            if (IsTablet)
            {
                var layoutParams = navigation_fragment_container.LayoutParameters;
                layoutParams.Width = DimensionHelper.DipToPx(this, 300);
                navigation_fragment_container.LayoutParameters = layoutParams;
            }
        }

        // Chooses the layout, finds the toolbar views and stores any launch deep link for
        // OnResume. ivBackArrow must be found here because OnResume and OnPause use it without a
        // null check.
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            // A tablet in landscape gets the tablet layout and every other case gets the phone
            // layout. Only phones are locked to portrait, so a tablet started in portrait keeps
            // free rotation.
            if (IsTablet && IsLandscape())
            {
                SetContentView(Resource.Layout.v_main_tablet);
            }
            else
            {
                SetContentView(Resource.Layout.v_main);
                if (!IsTablet)
                {
                    RequestedOrientation = ScreenOrientation.Portrait;
                }
            }

            OverridePendingTransition(Resource.Animation.fade_in, Resource.Animation.fade_out);

            // With no user loaded, navigation to the app start is requested; the view lookups
            // below still run either way.
            if (TorteZa.Core.App.Usuario == null)
            {
                MainApplication.NavigateToAppStart(this);
            }

          

            #region Configuracion vistas

            tvToolBarTitle = FindViewById<CustomTextView>(Resource.Id.tvToolBarTitle);
            tvToolBarLogo = FindViewById<ImageView>(Resource.Id.tvToolBarLogo);
            rlToolBarMail = FindViewById<RelativeLayout>(Resource.Id.rlToolBarMail);
            rlToolBarAjustesUsuario = FindViewById<RelativeLayout>(Resource.Id.rlToolBarAjustesUsuario);
            tvToolbarCancelar = FindViewById<CustomTextView>(Resource.Id.tvToolbarCancelar);
            // Android.Resource.Id.Content is the platform's root content view of the activity, not
            // an id from this app's layouts.
            activityRootView = FindViewById(Android.Resource.Id.Content);
            loadingView = FindViewById(Resource.Id.llLoadingView);
            navigation_fragment_container = FindViewById(Resource.Id.navigation_fragment_container);

            // Queued on the UI thread to run after the current pass. On tablets it replaces the
            // container's width with 300 dp converted to pixels; reassigning LayoutParameters
            // makes the view re-measure.
            navigation_fragment_container.Post(() =>
            {
                if (IsTablet)
                {
                    var layoutParams = navigation_fragment_container.LayoutParameters;
                    layoutParams.Width = DimensionHelper.DipToPx(this, 300);
                    navigation_fragment_container.LayoutParameters = layoutParams;
                }
            });

            

            // Passing true only records the intent. Parsing happens from OnResume, once the view
            // model can judge whether the link is new.
            HandleDeepLinkIntent(Intent, true);
            ivBackArrow = FindViewById<ImageView>(Resource.Id.iv_tollbarBackArrow);
            #endregion // #region Configuracion vistas
        }

        protected override void OnPause()
        {
            // Removes exactly what OnResume added, so a pause and resume cycle never leaves
            // duplicate handlers.
            ViewModel.PropertyChanged -= ViewModel_PropertyChanged;
            if (tvToolbarCancelar != null)
                tvToolbarCancelar.Click -= tvToolbarCancelar_Click;

            ivBackArrow.Click -= ivBackArrow_Click;

            base.OnPause();
        }

        protected override void OnResume()
        {
            base.OnResume();

            ViewModel.PropertyChanged += ViewModel_PropertyChanged;
            if (tvToolbarCancelar != null)
                tvToolbarCancelar.Click += tvToolbarCancelar_Click;

            // An empty content_frame means no fragment has been presented there yet; later resumes
            // skip this block and keep the current screen.
            if (GetCurrentFragment() == null)
            {
                ViewModel.ShowMenu();
                ComprobarNuevoDeeplink();
                // A stored launch link is processed only if the view model judged its data new.
                // Otherwise the home summary is shown when no notification deep link is pending;
                // when one is pending, neither screen is pushed here.
                if (deepLinkLaunchIntent != null && _isNewDeeplink)
                {
                    HandleDeepLinkIntent(deepLinkLaunchIntent, false);
                }
                //Si llegmaos aquí deeplink no llego o no era nuevo
                else if (!Mvx.IoCProvider.Resolve<INotificationsDeepLinkManager>().DeeplinkPendiente())
                {
                    ViewModel.ShowHomeResumen();
                }
            }

            ivBackArrow.Click += ivBackArrow_Click;
        }

        // Cancel applies only when the current fragment's view model is a wizard. For any other
        // fragment, or none, the null-conditional chain makes the click do nothing.
        void tvToolbarCancelar_Click(object sender, System.EventArgs e)
        {
            ((GetCurrentFragment() as BaseFragment)?.ViewModel as IBaseWizardViewModel)?.OnCancelRequested();
        }

        // The toolbar back arrow follows the same rules as the hardware back button.
        void ivBackArrow_Click(object sender, System.EventArgs e)
        {
            OnBackPressed();
        }

        private void ViewModel_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Only MostrarToolbarInferior matters: true unlocks the side drawer, and any other
            // value locks it so it can't be swiped open.
            if (e.PropertyName == nameof(ViewModel.MostrarToolbarInferior))
            {
                if (ViewModel.MostrarToolbarInferior == true)
                {
                    UnlockDrawerMenu();
                }
                else
                {
                    LockDrawerMenu();
                }
            }
        }        

        #endregion // #region UI.Events

        // The mailbox, user-settings and back-arrow toggles use Gone when hiding, so a hidden view
        // takes no toolbar space.
        public void ShowHideBuzon(bool show)
        {
            rlToolBarMail.Visibility = show ? ViewStates.Visible : ViewStates.Gone;
        }

       

        public void ShowHideArrowMuro(bool show)
        {
            ivBackArrow.Visibility = show ? ViewStates.Visible : ViewStates.Gone;
        }

        public void ActivateOnbackNavigation(bool onback)
        {
            OnBackNavigation = onback;
        }

        #region General.Overrides.Properties

        // Runs when the drawer opens. If the navigation container holds a MenuView, its view model
        // re-checks user data. Any failure during the lookup is swallowed, so opening the drawer
        // does not raise from here.
        protected override void OnDrawerMenuFragmentOpened()
        {
            try
            {
                AndroidX.Fragment.App.Fragment view = SupportFragmentManager.FindFragmentById(Resource.Id.navigation_fragment_container);
                if (view != null)
                {
                    if (view is MenuView)
                    {
                        ((MenuView)view).ViewModel.CheckUserData();
                    }
                }
            }
            catch (Exception e)
            {
                
            }
        }


        #endregion // #region General.Overrides.Properties

        internal void ShowAjustesUsuario(bool show)
        {
            rlToolBarAjustesUsuario.Visibility = show ? ViewStates.Visible : ViewStates.Gone;
        }

        private void HandleDeepLinkIntent(Intent intent, bool isNewLaunch)
        {
            // An intent without an action or a URI is ignored, and the stored launch intent is
            // still cleared.
            if (intent != null && intent.Action != null && intent.Data != null)
            {
                if (isNewLaunch)
                {
                    // On launch the intent is only kept for OnResume; the early return skips the
                    // clearing at the end.
                    deepLinkLaunchIntent = intent;
                    return;
                }
                else
                {
                    var intentAction = intent.Action;
                    var intentData = intent.Data;
                    var destino = intentData.GetQueryParameter(KeyDestino);
                    // A missing parameter gives null, which is passed on unchanged.
                    var data = intentData.GetQueryParameter(KeyData);

                    if (intentAction.Equals(Intent.ActionView))
                    {
                        // Makes sure the MvvmCross setup singleton exists and has finished
                        // initializing before the view model is called.
                        EnsureMvvmCrossInitialized();

                        // The null-conditional skips the call when no view model is attached.
                        ViewModel?.InitLauncherView(data);
                    }
                }
            }
            // Clearing here means a handled link is not processed a second time from OnResume.
            deepLinkLaunchIntent = null;
        }

        private void EnsureMvvmCrossInitialized()
        {
            MvxAndroidSetupSingleton.EnsureSingletonAvailable(Application).EnsureInitialized();
        }

        Intent deepLinkLaunchIntent;

        // Asks the view model whether the stored link's data is new. With no stored link, the flag
        // keeps its previous value, but OnResume never acts on the flag alone because it also
        // requires a stored intent.
        private void ComprobarNuevoDeeplink()
        {
            if (deepLinkLaunchIntent == null)
            {
                return;
            }
            // Data is not null here, because only intents with a URI are stored.
            var data = deepLinkLaunchIntent.Data.GetQueryParameter(KeyData);

            _isNewDeeplink = ViewModel.ComprobarDataDeeplinking(data);
        }
        private bool _isNewDeeplink = false;


        // Checks run in this order: an open right drawer closes first, and web fragments walk
        // their own history. Next, fragments needing confirmation, or the OnBackNavigation flag,
        // hand the press to the view model. The home summary asks about logging out, and anything
        // else pops normally.
        public override void OnBackPressed()
        {
            if (mDrawerLayout != null && mDrawerLayout.IsDrawerOpen((int)GravityFlags.Right))
            {
                mDrawerLayout.CloseDrawers();
            }
            else
            {
                // This is an exact type comparison, so a subclass of IBBrokerView falls through to
                // the later branches.
                if (GetCurrentFragment()?.GetType() == typeof(IBBrokerView))
                {
                    var view = (IBBrokerView)GetCurrentFragment();
                    // Example: after two link taps inside the web view, two back presses go back
                    // through its history and the third pops the fragment.
                    if (view.webView != null && view.webView.CanGoBack())
                    {
                        view.webView.GoBack();
                    }
                    else
                    {
                        base.OnBackPressed();
                    }

                    return;
                }
                else if (GetCurrentFragment()?.GetType() == typeof(Euro6000WebView))
                {
                    var view = (Euro6000WebView)GetCurrentFragment();
                    if (view.webView != null && view.webView.CanGoBack())
                    {
                        view.webView.GoBack();
                    }
                    else
                    {
                        base.OnBackPressed();
                    }

                    return;
                }
                else if (LastFragmentNeedsConfirmation() || OnBackNavigation)
                {
                    ((IBaseViewModel)((BaseFragment)GetCurrentFragment()).ViewModel).OnBackNavigation();
                }
                else if (GetCurrentFragment()?.GetType() == typeof(HomeResumenView))
                {
                    // Runs the logout dialog through the MAUI main-thread dispatcher; the home
                    // summary itself is not popped by this press.
                    Microsoft.Maui.ApplicationModel.MainThread.BeginInvokeOnMainThread(async () =>
                       {
                           await this.ViewModel.ShowBackButtonLogoutDilog();
                       });
                }
                else
                {
                    base.OnBackPressed();
                }
            }
        }

        // Returns false when there is no current fragment or it isn't a BaseFragment, because the
        // resulting exception is caught.
        private bool LastFragmentNeedsConfirmation()
        {
            try
            {
                return ((BaseFragment)GetCurrentFragment()).IsConfirmationView();
            }
            catch (System.Exception e)
            {
                e.Message.ToString();
                return false;
            }
        }

        private bool StackedViews()
        {
            return this.SupportFragmentManager.Fragments.Count() > 2;
        }

        // The current screen is whatever fragment occupies content_frame; this is null when the
        // frame is empty.
        private AndroidX.Fragment.App.Fragment GetCurrentFragment()
        {
            return SupportFragmentManager.FindFragmentById(Resource.Id.content_frame);
        }

        private System.Type GetCurrentFragmentType()
        {
            var tmp = GetCurrentFragment();

            return tmp == null ? null : tmp.GetType();
        }


        /// <summary>
        /// Cerrar el drawerlayout
        /// </summary>
        public void CloseDrawerLayoutOnItemSelected()
        {
            // MenuView calls this through IMenuViewHandler before running a selected item.
            CloseDrawer();
        }


        // A null or empty title shows the logo. Otherwise the title text appears, and the cancel
        // action depends on the current fragment's view model.
        public void ChangeToolbarTitleOnFragmentShowed(string fragmentTitle)
        {
            // Nothing changes unless both the title view and the logo view were found.
            if (tvToolBarTitle == null || tvToolBarLogo == null)
                return;

            if (string.IsNullOrEmpty(fragmentTitle))
            {

                tvToolBarLogo.Visibility = ViewStates.Visible;
                tvToolBarTitle.Visibility = ViewStates.Gone;
                tvToolbarCancelar.Visibility = ViewStates.Gone;
            }
            else
            {
                tvToolBarLogo.Visibility = ViewStates.Gone;
                tvToolBarTitle.Visibility = ViewStates.Visible;
                tvToolBarTitle.Text = fragmentTitle;
                var currentFragment = this.GetCurrentFragment();
                // A current fragment that isn't a BaseFragment leaves the cancel view's visibility
                // as it was.
                if (currentFragment is BaseFragment baseFragment)
                {
                    if (baseFragment.ViewModel is IBaseReturnableWizardViewModel baseWizardViewModel)
                    {
                        // Returnable wizards get the cancel view by default. UsarAspaParaCancelar
                        // swaps the text for a close icon and EliminarAspaCancelar hides it; with
                        // UsarSoloFlechaAtras it stays as set here.
                        tvToolbarCancelar.Visibility = ViewStates.Visible;
                        if (baseWizardViewModel.UsarAspaParaCancelar)
                        {
                            tvToolbarCancelar.Text = "";
                            tvToolbarCancelar.DrawableRightIcon = "icon_close_inverse";
                        }
                        else if (baseWizardViewModel.EliminarAspaCancelar)
                        {
                            tvToolbarCancelar.Visibility = ViewStates.Gone;
                        }
                        else
                        {
                            if (!baseWizardViewModel.UsarSoloFlechaAtras)
                            {
                                tvToolbarCancelar.DrawableRightIcon = "";
                                tvToolbarCancelar.Text = ViewModel.GetLocalizedText(nameof(LocalizedResources.Cancelar));
                                tvToolbarCancelar.Visibility = ViewStates.Gone;
                            }
                        }
                    }
                    else
                    {
                        tvToolbarCancelar.Visibility = ViewStates.Gone;
                    }
                }
            }
        }

        /// <summary>
        /// Ejecutamos el item seleccionado
        /// </summary>
        /// <param name="enlace"></param>
        public override void OperartionItemClicked(Enlace enlace)
        {
            // The click goes to the current fragment's view model command when that view model
            // handles operations; otherwise the base activity handles it.
            BaseFragment currentFragment = this.GetCurrentFragment() as BaseFragment;

            if (currentFragment != null)
            {
                IBaseOperativesViewModel viewModel = currentFragment.ViewModel as IBaseOperativesViewModel;
                if (viewModel != null)
                {
                    viewModel.OperartionItemClickedCommand.Execute(enlace);
                    return;
                }
            }

            base.OperartionItemClicked(enlace);
        }

        public override async void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Permission[] grantResults)
        {
            // Only the write-location and camera request codes are handled here, and only the
            // first grant result is checked. For example, grantResults [Granted, Denied] still
            // counts as granted.
            if (requestCode == PermissionsService.WriteLocationId || requestCode == PermissionsService.CameraId)
            {
                if (grantResults.Length > 0 && grantResults[0] == Permission.Granted)
                {
                    var currentFragment = this.GetCurrentFragment();
                    if (currentFragment is not null)
                    {
                        //Si tiene implemejnementada la interfaz de documentos sera con la que sigamos el proceso establecido.
                        if (((BaseFragment)currentFragment).IsDocumentView())
                        {
                            // Document views take priority over share views. Because this call is
                            // awaited, the base call below runs only after the document callback
                            // finishes.
                            await ((IDocumentViewModel)((BaseFragment)currentFragment).ViewModel).OnWritePermissionGranted();
                        }
                        else if (currentFragment is IShareView)
                        {
                            ((IShareView)currentFragment).OnNecessaryPermissionsGranted();
                        }
                    }
                }
            }
            // Runs for every request code, after any fragment callback.
            base.OnRequestPermissionsResult(requestCode, permissions, grantResults);
        }

        public void OnClick(View v)
        {
            OnBackPressed();
        }

        public void OnRecordarMasTarde()
        {
            // All three tutorial answers only dismiss the overlay; the null-conditional covers the
            // case where no overlay was ever shown.
            tutorialDialogFragment?.Dismiss();
        }

        public void OnMostrarMas()
        {
            tutorialDialogFragment?.Dismiss();
        }

        public void OnNoMeInteresa()
        {
            tutorialDialogFragment?.Dismiss();
        }

        public void OnShowTutorialDialogRequested(IBaseTutorialViewModel tutorialViewModel)
        {
            // The activity passes itself as both handlers, so the overlay's answers and events
            // come back to the methods above.
            tutorialDialogFragment = new TutorialOverlayDialogFragment(this, this, tutorialViewModel);
            tutorialDialogFragment.Show(SupportFragmentManager, tutorialDialogFragment.Tag);
        }

        MenuOperarDialogFragment menuDialog;
        private int aux = 0;

       

        public void OnDismiss(IDialogInterface dialog)
        {
            // Dismissing any dialog this listener is attached to resets the menu dialog reference
            // and the counter.
            menuDialog = null;
            aux = 0;
        }

        private void ShowToast(string message)
        {
            try
            {
                Toast toast = Toast.MakeText(this, message, ToastLength.Short);
                toast.Show();
            }
            catch (Exception e) { }
        }

        public override void OpenDrawer()
        {
            // The drawer is anchored to the right edge; without a drawer layout, both opening and
            // closing do nothing.
            if (mDrawerLayout != null)
                mDrawerLayout.OpenDrawer((int)GravityFlags.Right);
        }

        public override void CloseDrawer()
        {
            if (mDrawerLayout != null)
                mDrawerLayout.CloseDrawer((int)GravityFlags.Right);
        }

        private object dialogLock = new object();

    }

    public class MainvViewInfobolsaHelper
    {
        MainView mMainView;

        public MainvViewInfobolsaHelper(Context context) 
        {
            // A MainView is kept only when the helper is built from one; any other context leaves
            // mMainView null.
            if (context is MainView)
            {
                mMainView = (MainView)context;
            }
        }
    }

}
