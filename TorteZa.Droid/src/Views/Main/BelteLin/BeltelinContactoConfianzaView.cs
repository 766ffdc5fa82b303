/*
 * Hosts the BeltelinContactoConfianzaViewModel screen as a fragment inside the pager of
 * BeltelinMainViewModel. The layout resource goes to the base class through FragmentId. The view
 * and lifecycle overrides only forward to BaseFragment, so inflation, binding and lifecycle
 * handling all happen there. Register gives the class a fixed Java type name.
 */
using Android.Content;
using Android.Content.Res;
using Android.Content.PM;
using Android.Gms.Common;
using Android.Graphics;
using Android.Net;
using Android.OS;
using Android.Views;
using Android.Widget;
using TorteZa.Core.Services;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using static Android.Gms.Common.Apis.GoogleApiClient;
using static AndroidX.ViewPager.Widget.ViewPager;
using Android.Views.InputMethods;
using Android.Speech;
using Android.Graphics.Drawables;
using Android.Provider;
using Android.Runtime;
using Android.Telephony;
using Android.Util;
using ZXing;
using TorteZa.Droid.Services;
using Android.Media;
using MvvmCross.Plugin.Messenger;
using TorteZa.Core.Messages;
using MvvmCross.Platforms.Android.Views;
using Android.App;

namespace TorteZa.Droid.Views.Main.BelteLin
{
    /// <summary>
    /// The fragment is shown in the pager of BeltelinMainViewModel, and the back stack is popped
    /// inclusively.
    /// </summary>
    [MvxFragmentPresentation(typeof(BeltelinMainViewModel), Resource.Id.pager, true, int.MinValue, int.MinValue, int.MinValue, int.MinValue, int.MinValue, null, false, null, "", MvxPopBackStack.Inclusive, false)]
    [Register("torteza.droid.views.BeltelinContactoConfianzaView")]
    class BeltelinContactoConfianzaView : BaseFragment<BeltelinContactoConfianzaViewModel>
    {

        #region Properties

        /// <summary>
        /// The screen's layout is named here for the base class to use; this class does no
        /// inflation of its own.
        /// </summary>
        protected override int FragmentId => Resource.Layout.BelteLin_ContactoConfianza_View_Fragment;

        #endregion

        #region Lifecycle

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // The base call does the inflation and binding, and its view is returned unchanged.
            var ignored = base.OnCreateView(inflater, container, savedInstanceState);

            return ignored;
        }

        /// <summary>
        /// OnResume and OnPause only call the base implementation.
        /// </summary>
        public override void OnResume()
        {
            base.OnResume();
        }

        public override void OnPause()
        {
            base.OnPause();
        }

        #endregion


    }
}
