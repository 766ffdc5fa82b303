/*
 * Keeps an expandable account section in step with the view model's CuentasExpanded flag in both
 * directions. A binding pushes the view-model value into CuentasExpandedHelper, whose setter
 * expands or collapses the layout at once. User toggles arrive through OnExpandedChanged and are
 * written back to ViewModel.CuentasExpanded. The event handler is attached only between OnResume
 * and OnPause.
 */
using Android.App;
using Android.OS;
using Android.Runtime;
using Android.Views;
using TorteZa.Core.ViewModels;
using TorteZa.Droid.CustomViews;
using MvvmCross.Binding.BindingContext;

using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.CorreosCashIngresarEfectivoView")]
    public class CorreosCashIngresarEfectivoView : BaseFragment<CorreosCashIngresarEfectivoViewModel>
    {
        /// <summary>
        /// Expandable section found in OnCreateView. It is null until then, which is why the helper
        /// setter uses null-conditional calls.
        /// </summary>
        private ExpandableLayout elCuentaAbono;
        private View view;
        /// <summary>
        /// Last value received from the binding, exposed through CuentasExpandedHelper.
        /// </summary>
        private bool _cuentasExpandedHelper;

        protected override int FragmentId => Resource.Layout.CorreosCash_ingresarView;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            view = base.OnCreateView(inflater, container, savedInstanceState);

            // Looked up before Apply, because applying the binding can set CuentasExpandedHelper
            // straight away. Without this lookup first, that initial state would be skipped by the
            // null checks.
            elCuentaAbono = view.FindViewById<ExpandableLayout>(Resource.Id.elCuentaAbono);

            var bindingSet = this.CreateBindingSet<CorreosCashIngresarEfectivoView, CorreosCashIngresarEfectivoViewModel>();

            // Binds CuentasExpandedHelper on this fragment to the view model's CuentasExpanded, so
            // model changes drive the section.
            bindingSet.Bind(this)
                  .For(v => v.CuentasExpandedHelper)
                  .To(vm => vm.CuentasExpanded);

            bindingSet.Apply();

            return view;
        }

        public override void OnResume()
        {
            base.OnResume();
            // Subscribed on resume and removed on pause, so each resume adds exactly one handler.
            elCuentaAbono.OnExpandedChanged += Expandable_OnExpandedChanged;
        }

        public override void OnPause()
        {
            // Unsubscribed before base.OnPause, so no user toggle is forwarded once pausing
            // begins.
            elCuentaAbono.OnExpandedChanged -= Expandable_OnExpandedChanged;
            base.OnPause();
        }

        void Expandable_OnExpandedChanged(object sender, bool e)
        {
            // Only changes from this particular layout update the view model.
            if (sender == elCuentaAbono)
                ViewModel.CuentasExpanded = e;
        }

        /// <summary>
        /// Binding target. Setting true calls ShowNow and false calls HideNow. A user toggle
        /// written back to the view model can come round here again and repeat the same state.
        /// </summary>
        public bool CuentasExpandedHelper
        {
            get { return _cuentasExpandedHelper; }
            set
            {
                _cuentasExpandedHelper = value;

                if (CuentasExpandedHelper)
                    elCuentaAbono?.ShowNow();
                else
                    elCuentaAbono?.HideNow();
            }
        }

    }
}
