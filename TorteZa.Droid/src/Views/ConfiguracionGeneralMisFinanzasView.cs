/*
 * Fragment that binds two switches and a button to its view model once the base fragment has
 * inflated the layout. The texts of the Ver switch and the button are read once from
 * GetLocalizedText. The activation switch's text, both checked states and the visibilities follow
 * the view model through bindings, and every click runs a command.
 */
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using TorteZa.Core.ViewModels;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The personal finance setting of the profile: on or off, shown or hidden, and its terms.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.ConfiguracionGeneralMisFinanzasView")]
    public class ConfiguracionGeneralMisFinanzasView : BaseFragment<ConfiguracionGeneralMisFinanzasViewModel>
    {
        protected override int FragmentId => Resource.Layout.configuraciongeneralmisfinanzasview;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = base.OnCreateView(inflater, container, savedInstanceState);

            // Looked up in the freshly inflated view, so the bindings below need the base call to
            // come first.
            var swActivado = view.FindViewById<Switch>(Resource.Id.swActivadoMisFinanzas);
            var swVerMisFinanzas = view.FindViewById<Switch>(Resource.Id.swVerMisFinanzas);
            var btnVerTerminos = view.FindViewById<Button>(Resource.Id.btnVerTerminosMisFinanzas);
            swVerMisFinanzas.Text = ViewModel.GetLocalizedText("VerMisFinanzas");
            btnVerTerminos.Text = ViewModel.GetLocalizedText("VerTerminos");

            // The switches show the stored state; a click asks the view model, which sets it back
            // when the change does not go through.
            var set = this.CreateBindingSet<ConfiguracionGeneralMisFinanzasView, ConfiguracionGeneralMisFinanzasViewModel>();
            set.Bind(swActivado).For("Text").To(vm => vm.ActivadoLabel);
            // One-way: the value flows only from Activado to the switch, never back.
            set.Bind(swActivado).For("Checked").To(vm => vm.Activado).OneWay();
            set.Bind(swActivado).For("Click").To(vm => vm.CambiarActivadoCommand);
            set.Bind(swVerMisFinanzas).For("Checked").To(vm => vm.VerMisFinanzas).OneWay();
            // Shows or hides the switch from VerMisFinanzasVisible; the button below does the same
            // with VerTerminosVisible.
            set.Bind(swVerMisFinanzas).For("Visible").To(vm => vm.VerMisFinanzasVisible);
            set.Bind(swVerMisFinanzas).For("Click").To(vm => vm.CambiarVerMisFinanzasCommand);
            set.Bind(btnVerTerminos).For("Visible").To(vm => vm.VerTerminosVisible);
            set.Bind(btnVerTerminos).For("Click").To(vm => vm.VerTerminosCommand);
            // No binding in the set takes effect until Apply runs.
            set.Apply();

            return view;
        }
    }
}
