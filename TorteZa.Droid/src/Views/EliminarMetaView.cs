/*
 * Shows the goal removal form and ties its single destination section to the view model's
 * Paso1Expanded flag in both directions. A binding pushes the flag into CuentasExpandedHelper,
 * whose setter opens or closes the layout at once. While the fragment is resumed, the layout's
 * expansion events write the new state back to Paso1Expanded.
 */
using Android.Runtime;
using Android.Views;
using TorteZa.Core.ViewModels;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.EliminarMetaView")]
    public class EliminarMetaView : BaseFragment<EliminarMetaViewModel>
    {
        private ExpandableLayout elDestino;
        protected override int FragmentId => Resource.Layout.EliminarMetaView;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Android.OS.Bundle savedInstanceState)
        {
            var view = base.OnCreateView(inflater, container, savedInstanceState);
            // The layout has to be found before Apply runs, since applying the set can invoke the
            // helper setter immediately.
            elDestino = view.FindViewById<ExpandableLayout>(Resource.Id.expandable_destino);
            var set = this.CreateBindingSet<EliminarMetaView, EliminarMetaViewModel>();
            // Despite the property's name, it drives the destination layout, bound to
            // Paso1Expanded.
            set.Bind(this).For(v => v.CuentasExpandedHelper).To(vm => vm.Paso1Expanded);
            set.Apply();
            return view;
        }

        public override void OnResume()
        {
            base.OnResume();
            // It is added on resume and removed on pause, so exactly one subscription exists while
            // the fragment is in the foreground.
            elDestino.OnExpandedChanged += Expandable_OnExpandedChanged;
        }

        public override void OnPause()
        {
            elDestino.OnExpandedChanged -= Expandable_OnExpandedChanged;
            base.OnPause();
        }

        private void Expandable_OnExpandedChanged(object sender, bool e) {
            if(sender == elDestino) {
                ViewModel.Paso1Expanded = e;
            }
        }

        private bool _cuentasExpandedHelper = false;
        public bool CuentasExpandedHelper
        {
            get => _cuentasExpandedHelper;
            set
            {
                _cuentasExpandedHelper = value;

                // It reads back the value just stored; if the layout is still null, only the field
                // changes.
                if (CuentasExpandedHelper)
                    elDestino?.ShowNow();
                else
                    elDestino?.HideNow();
            }
        }
    }
}
