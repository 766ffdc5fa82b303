/*
 * Shows the periodic-transfer edit screen, with an expandable amount-and-concept section whose
 * open state follows the view model's ImporteTextoConceptoExpanded flag. The binding carries the
 * view model value into ImporteExpandedHelper, which opens or closes the section. Toggles made on
 * the layout itself travel back through the OnExpandedChanged handler, which is attached only
 * between OnResume and OnPause.
 */
using System.Linq.Expressions;
using Android.OS;
using Android.Runtime;
using Android.Views;
using TorteZa.Core.ViewModels;
using TorteZa.Droid.CustomViews;
using MvvmCross;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.TransferenciasPeriodicasEditarView")]

    public class TransferenciasPeriodicasEditarView : BaseFragment<TransferenciasPeriodicasEditarViewModel>
    {

        private ExpandableLayout importeConcepto;
        private CustomEditText conceptoEdit;

        protected override int FragmentId => Resource.Layout.TransferenciasPeriodicasEditarView;


        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = base.OnCreateView(inflater, container, savedInstanceState);

            importeConcepto = view.FindViewById<ExpandableLayout>(Resource.Id.elImporte_concepto);
            // The CustomEditText is looked up under the etImporte id and kept as conceptoEdit.
            conceptoEdit = view.FindViewById<CustomEditText>(Resource.Id.etImporte);

            var set = this.CreateBindingSet<TransferenciasPeriodicasEditarView, TransferenciasPeriodicasEditarViewModel>();

            // Unlike the other screens, this binding is not marked TwoWay; the layout's own
            // toggles reach the view model through Expandable_OnExpandedChanged instead.
            set.Bind(this).For(v => v.ImporteExpandedHelper).To(vm => vm.ImporteTextoConceptoExpanded);
            set.Apply();

            return view;
        }

        public override void OnResume()
        {
            base.OnResume();
            importeConcepto.OnExpandedChanged += Expandable_OnExpandedChanged;
            // The edit field is editable while this screen is active.
            conceptoEdit.Enabled = true;

        }

        public override void OnPause()
        {
            // Unsubscribing here balances the subscription in OnResume, so at most one handler is
            // attached at a time. It happens before base.OnPause runs.
            importeConcepto.OnExpandedChanged -= Expandable_OnExpandedChanged;
            conceptoEdit.Enabled = true;
            base.OnPause();
        }


        private void Expandable_OnExpandedChanged(object sender, bool e)
        {
            // Only events from importeConcepto update the flag; e carries the new expanded state.
            if (sender == importeConcepto) ViewModel.ImporteTextoConceptoExpanded = e;
        }

        private bool _importeExpandedHelper = false;

        public bool ImporteExpandedHelper
        {
            get => _importeExpandedHelper;
            set
            {
                // The value is stored before acting, so the getter reports the requested state
                // even when importeConcepto is still null and the ?. calls do nothing.
                _importeExpandedHelper = value;
                if (_importeExpandedHelper)
                {
                    importeConcepto?.ShowNow();
                }
                else
                {
                    importeConcepto?.HideNow();
                }
            }
        }
    }
}
