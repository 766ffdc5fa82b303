/*
 * Runs a fragment whose RecyclerView receives a ComparacionFondosMvxRecyclerAdapter, built once
 * from the fragment's binding context in OnCreateView. The resume and pause overrides only call
 * base, and Fondos is a plain property over a dictionary field.
 */
using System.Collections.Generic;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using Android.Content.PM;
using Android.Runtime;
using MvvmCross.DroidX.RecyclerView;
using Android.OS;
using AndroidX.RecyclerView.Widget;
using Android.Widget;
using Activity = Android.App.Activity;
using TorteZa.Core.ViewModels;
using MvvmCross.Binding.BindingContext;
using MvvmCross;
using MvvmCross.Platforms.Android.Binding.BindingContext;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.ComparadorFondosView")]
    public class ComparadorFondosView : BaseFragment<ComparadorFondosViewModel>
    {
        private MvxRecyclerView rvResultadosComparacion;
        private LinearLayout llResultadosComparacion;
        private IDictionary<string, string> _fondos;
        protected override int FragmentId => Resource.Layout.comparador_fondos_view;

        public override global::Android.Views.View OnCreateView(global::Android.Views.LayoutInflater inflater, global::Android.Views.ViewGroup container, global::Android.OS.Bundle savedInstanceState)
        {
            var view = base.OnCreateView(inflater, container, savedInstanceState);
            this.rvResultadosComparacion = view.FindViewById<MvxRecyclerView>(Resource.Id.rv_resultados_comparacion);

            this.llResultadosComparacion = view.FindViewById<LinearLayout>(Resource.Id.ll_resultados_comparacion);
            
            // The cast throws InvalidCastException if BindingContext is of another type. Unlike in
            // BuscadorFondosView, the adapter set here is never replaced for the life of this
            // view.
            ComparacionFondosMvxRecyclerAdapter adapter = new ComparacionFondosMvxRecyclerAdapter(this.Context, (IMvxAndroidBindingContext)this.BindingContext);
            rvResultadosComparacion.Adapter = adapter;
            return view;
        }

        public override void OnResume()
        {
            base.OnResume();
        }

        public override void OnPause()
        {
            base.OnPause();
        }

        /// <summary>
        /// Stores and returns the assigned dictionary by reference and raises no change
        /// notification.
        /// </summary>
        public IDictionary<string, string> Fondos
        {
            get => this._fondos;
            set => this._fondos = value;
        }
    }
}
