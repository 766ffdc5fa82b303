/*
 * Drives the Bizum home screen. It hides the activity's shared toolbar and shows its own Bizum
 * toolbar only while Bizum is active. Three bound flags come from the view model. Either pop-up
 * flag enables or disables the settings icon and the scroll view, and BizumActivado switches the
 * Bizum toolbar on and off. OnResume repeats the toolbar choice from the current flag, and OnStop
 * undoes it, so the screen ends with the activity toolbar visible again.
 */
using Android.Content;
using TorteZa.Droid.Views;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using AndroidX.AppCompat.Widget;
using Android.Views;
using TorteZa.Core.ViewModels;
using Android.OS;
using MvvmCross.Binding.BindingContext;
using AndroidX.Core.Widget;
using Android.Widget;
using Android.Runtime;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.main_content, addToBackStack: true)]
    [Register("torteza.droid.views.BizumHomeView")]
    public class BizumHomeView : BaseFragment<BizumHomeViewModel>
    {
        private AndroidX.AppCompat.Widget.Toolbar toolbar;
        /// <summary>
        /// Toolbar inside this fragment's layout, separate from the activity toolbar above.
        /// </summary>
        private View toolbarBizum;
        private NestedScrollView nestedScrollView;
        private ImageView ivConfiguracion;
        /// <summary>
        /// Backing fields for the bound flags; each setter also updates widgets.
        /// </summary>
        private bool _PopUpBizumIdLoginVisible;
        private bool _PopUpBizumIdRegistroVisible;
        private bool _BizumActivado;

        protected override int FragmentId => Resource.Layout.view_bizumhome;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container,
            Bundle savedInstanceState)
        {
            var view = base.OnCreateView(inflater, container, savedInstanceState);

            toolbar = Activity.FindViewById<AndroidX.AppCompat.Widget.Toolbar>(Resource.Id.toolbar);
            toolbarBizum = view.FindViewById<View>(Resource.Id.toolbarBizum);
            nestedScrollView = view.FindViewById<NestedScrollView>(Resource.Id.nestedScrollView);
            ivConfiguracion = view.FindViewById<ImageView>(Resource.Id.iv_Configuracion);

            // The setters use the widgets found above without null checks, so they must be looked
            // up before Apply delivers the first values.
            var set = this.CreateBindingSet<BizumHomeView, BizumHomeViewModel>();
            set.Bind(this).For(v => v.PopUpBizumIdLoginVisible).To(vm => vm.PopUpBizumIdLoginVisible);
            set.Bind(this).For(v => v.PopUpBizumIdRegistroVisible).To(vm => vm.PopUpBizumIdRegistroVisible);
            set.Bind(this).For(v => v.BizumActivado).To(vm => vm.BizumActivado);
            set.Apply();

            return view;
        }

        public override void OnResume()
        {
            base.OnResume();

            toolbar.Visibility = ViewStates.Gone;

            // Repeats the setter's choice because the fragment may resume without the bound value
            // changing.
            if (this.BizumActivado == true)
            {
                toolbarBizum.Visibility = ViewStates.Visible;
            }
            else 
            {
                toolbarBizum.Visibility = ViewStates.Gone;
            }
        }

        public override void OnPause()
        {
            base.OnPause();
        }

        public override void OnStop()
        {
            // The Bizum toolbar is hidden only when it was shown; the activity toolbar is restored
            // in either case.
            if (this.BizumActivado == true)
            {
                toolbarBizum.Visibility = ViewStates.Gone;
            }

            toolbar.Visibility = ViewStates.Visible;

            base.OnStop();
        }

        public bool PopUpBizumIdLoginVisible
        {
            get { return _PopUpBizumIdLoginVisible; }
            set
            {
                _PopUpBizumIdLoginVisible = value;

                // Shares the same two widgets with PopUpBizumIdRegistroVisible, so whichever flag
                // is set last wins. Login true followed by registro false leaves both controls
                // enabled.
                if (value == true)
                {
                    ivConfiguracion.Enabled = false;
                    nestedScrollView.Enabled = false;
                }
                else
                {
                    ivConfiguracion.Enabled = true;
                    nestedScrollView.Enabled = true;
                }
            }
        }

        public bool PopUpBizumIdRegistroVisible
        {
            get { return _PopUpBizumIdRegistroVisible; }
            set
            {
                _PopUpBizumIdRegistroVisible = value;

                // Same enable and disable pair as the login pop-up; both flags write to the same
                // controls.
                if (value == true)
                {
                    ivConfiguracion.Enabled = false;
                    nestedScrollView.Enabled = false;
                }
                else
                {
                    ivConfiguracion.Enabled = true;
                    nestedScrollView.Enabled = true;
                }
            }
        }

        public bool BizumActivado
        {
            get { return _BizumActivado; }
            set 
            { 
                // Takes effect at once through the setter; OnResume and OnStop apply it again
                // around the lifecycle.
                _BizumActivado = value;

                if (value == true)
                {
                    toolbarBizum.Visibility = ViewStates.Visible;
                }
                else
                {
                    toolbarBizum.Visibility = ViewStates.Gone;
                }
            }
        }
    }
}
