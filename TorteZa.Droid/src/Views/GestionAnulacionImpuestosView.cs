/*
 * Keeps the taxes expandable section in step with the view model's ImpuestosExpanded flag in both
 * directions. A one-way binding pushes the flag into ImpuestosExpandedHelper, which opens or
 * closes the layout at once. Expansion events from the layout write the new state back to the view
 * model. The binding is applied after elImpuestos is found, so the first pushed value can reach
 * the layout.
 */
using Android.OS;
using Android.Runtime;
using Android.Views;
using TorteZa.Core.ViewModels;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.fragment_container, addToBackStack: true)]
    [Register("torteza.droid.views.GestionAnulacionImpuestosView")]
    public class GestionAnulacionImpuestosView : BaseFragment<GestionAnulacionImpuestosViewModel>
    {
        private bool _impuestosExpandedHelper;
        private ExpandableLayout elImpuestos;

        protected override int FragmentId => Resource.Layout.GestionAnulacionImpuestosView;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = base.OnCreateView(inflater, container, savedInstanceState);

            elImpuestos = view.FindViewById<ExpandableLayout>(Resource.Id.el_impuestos);

            var set = this.CreateBindingSet<GestionAnulacionImpuestosView, GestionAnulacionImpuestosViewModel>();
            // Target is this fragment's own property, not a widget; its setter drives the layout.
            set.Bind(this).For(v => v.ImpuestosExpandedHelper).To(vm => vm.ImpuestosExpanded);
            set.Apply();

            return view;
        }

        public override void OnResume()
        {
            base.OnResume();
            elImpuestos.OnExpandedChanged += Expandable_OnExpandedChanged;
        }

        void Expandable_OnExpandedChanged(object? sender, bool e)
        {
            // Only events from elImpuestos update the view model.
            if (sender == elImpuestos)
            {
                ViewModel.ImpuestosExpanded = e;
            }
        }

        public override void OnPause()
        {
            base.OnPause();
        }

        /// <summary>
        /// Setting true calls ShowNow and false calls HideNow. The ?. means nothing happens to the
        /// layout if the setter runs before elImpuestos is assigned.
        /// </summary>
        public bool ImpuestosExpandedHelper
        {
            get => _impuestosExpandedHelper;
            set
            {
                _impuestosExpandedHelper = value;
                if (ImpuestosExpandedHelper)
                {
                    elImpuestos?.ShowNow();
                }
                else
                {
                    elImpuestos?.HideNow();
                }
            }
        }
    }
}
