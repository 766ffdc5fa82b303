/*
 * Runs a fragment with a results RecyclerView and one collapsible section. The RecyclerView gets a
 * new BuscadorFondosMvxRecyclerAdapter when the view is created, and again whenever the view model
 * reports that ListadoFondos changed. The section's open state goes to the view model through
 * SetTipoBuscadorFondoExpanded. It comes back through IsTipoBuscarFondoExpanded on any view model
 * property change. Both subscriptions exist only between resume and pause.
 */
using System.ComponentModel;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using TorteZa.Core.ViewModels;
using MvvmCross;
using MvvmCross.Binding.BindingContext;
using MvvmCross.DroidX.RecyclerView;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.BuscadorFondosView")]
    public class BuscadorFondosView : BaseFragment<BuscadorFondosViewModel>
    {
        private MvxRecyclerView rvResultadosBuscador;
        private ExpandableLayout elTipoBuscador;

        protected override int FragmentId => Resource.Layout.buscador_fondos_view;

        public override global::Android.Views.View OnCreateView(global::Android.Views.LayoutInflater inflater, global::Android.Views.ViewGroup container, global::Android.OS.Bundle savedInstanceState)
        {
            var view = base.OnCreateView(inflater, container, savedInstanceState);
            this.rvResultadosBuscador = view.FindViewById<MvxRecyclerView>(Resource.Id.rv_resultados_buscador);
            // The cast throws InvalidCastException if BindingContext is not an
            // IMvxAndroidBindingContext.
            BuscadorFondosMvxRecyclerAdapter adapter = new BuscadorFondosMvxRecyclerAdapter(this.Context, (IMvxAndroidBindingContext)this.BindingContext);
            rvResultadosBuscador.Adapter = adapter;

            elTipoBuscador = view.FindViewById<ExpandableLayout>(Resource.Id.elTipoBuscador);
            
            return view;
        }
 
        public override void OnResume()
        {
            base.OnResume();
            elTipoBuscador.OnExpandedChanged += Expandable_OnExpandedChanged;
            // View model changes raised while the fragment is paused are not mirrored. Resuming
            // does not resync the section until the next property change arrives.
            ViewModel.PropertyChanged += ViewModel_PropertyChanged;
        }

        public override void OnPause()
        {
            elTipoBuscador.OnExpandedChanged -= Expandable_OnExpandedChanged;
            ViewModel.PropertyChanged -= ViewModel_PropertyChanged;
            base.OnPause();
        }

        private void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // This runs for every property change, not just the expanded flag, so each change
            // resets the section to IsTipoBuscarFondoExpanded.
            if (ViewModel.IsTipoBuscarFondoExpanded)
            {
                this.elTipoBuscador.ShowNow();
            }
            else
            {
                this.elTipoBuscador.HideNow();
            }

            if (e.PropertyName == nameof(ViewModel.ListadoFondos))
            {
                // A fresh adapter replaces the old one whenever ListadoFondos is reported, instead
                // of the existing adapter being updated.
                BuscadorFondosMvxRecyclerAdapter adapter = new BuscadorFondosMvxRecyclerAdapter(this.Context, (IMvxAndroidBindingContext)this.BindingContext);
                rvResultadosBuscador.Adapter = adapter;
            }
        }

        private void Expandable_OnExpandedChanged(object sender, bool e)
        {
            // Only elTipoBuscador is subscribed to this handler, so the check passes for every
            // event it receives.
            if (sender == elTipoBuscador)
            {
                ViewModel.SetTipoBuscadorFondoExpanded(e);
            }
        }
    }
}
