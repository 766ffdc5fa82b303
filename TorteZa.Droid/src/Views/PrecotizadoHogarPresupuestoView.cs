/*
 * Presents the PrecotizadoHogarPresupuestoViewModel screen as a fragment in the home navigation
 * frame. All setup is left to BaseFragment: the layout comes from FragmentId, and each lifecycle
 * override does nothing but call its base method.
 */
using Android.OS;
using Android.Views;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using MvvmCross.Platforms.Android.Views;
using Android.Runtime;
using MvvmCross.Commands;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// Hosted by MainViewModel in frameNavHome and added to the back stack.
    /// </summary>
    [MvxFragmentPresentation(
            typeof(MainViewModel),
            Resource.Id.frameNavHome,
            true,
            int.MinValue,
            int.MinValue,
            int.MinValue,
            int.MinValue,
            int.MinValue,
            null,
            false,
            null,
            "",
            MvvmCross.Platforms.Android.Presenters.Attributes.MvxPopBackStack.Inclusive,
            false)]
    [Register("torteza.droid.views.PrecotizadoHogarPresupuestoView")]
    public class PrecotizadoHogarPresupuestoView : BaseFragment<PrecotizadoHogarPresupuestoViewModel>
    {
        /// <summary>
        /// Layout resource handed to BaseFragment through FragmentId.
        /// </summary>
        protected override int FragmentId => Resource.Layout.fragment_precotizado_hogar_presupuesto;

        /// <summary>
        /// Returns the base view unchanged; this screen looks up no views and builds no bindings in
        /// code.
        /// </summary>
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            return base.OnCreateView(inflater, container, savedInstanceState);
        }

        public override void OnResume()
        {
            base.OnResume();
        }

        public override void OnPause()
        {
            base.OnPause();
        }

        public override void OnStop()
        {
            base.OnStop();
        }
    }
}
