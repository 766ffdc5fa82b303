/*
 * Search-only screen. An autocomplete box sends each text change to the view model's
 * BuscarTextoCommand, and the bound Sugerencias list refills the dropdown. A picked row sends the
 * matching LocationSearchResult to SeleccionarSugerenciaCommand. There is no map to wait for, so
 * the bindings are applied directly in OnCreateView.
 */
using Android.OS;
using Android.Views;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using TorteZa.Core.ViewModels;
using Android.Graphics;
using Android.Widget;
using Android.Text;
using System.Linq;
using Android.Animation;
using System.Collections.Generic;
using TorteZa.Core.Models;
using MvvmCross.Binding.BindingContext;
using TorteZa.Core.Services;
using AndroidX.Activity;
using TorteZa.Core;
using System;
using Com.Google.Android.Flexbox;
using MvvmCross.Binding;
using Android.Runtime;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// Hosted in MainViewModel's content_frame and added to the back stack.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.CuadroTalleresLunasView")]
    public class CuadroTalleresLunasView : BaseFragment<CuadroTalleresLunasViewModel>, ITextWatcher, AdapterView.IOnItemClickListener
    {
        private AutoCompleteTextView tvSugerencias;
        protected override int FragmentId => Resource.Layout.page_talleres_lunas;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container,
            Bundle savedInstanceState)
        {
            var view = base.OnCreateView(inflater, container, savedInstanceState);

            tvSugerencias = view.FindViewById<AutoCompleteTextView>(Resource.Id.tvSugerencias);
            // UpdateSugerencias hard-casts Adapter to SugerenciasArrayAdapter, so any other
            // adapter type would throw there.
            tvSugerencias.Adapter = new SugerenciasArrayAdapter(this.Context, Resource.Layout.autocomplete_sugerencias);
            // The dropdown can open after one typed character.
            tvSugerencias.Threshold = 1;
            tvSugerencias.AddTextChangedListener(this);
            tvSugerencias.OnItemClickListener = this;

            // Applied only after tvSugerencias is assigned, because the Sugerencias setter reaches
            // into tvSugerencias.Adapter as soon as the binding pushes its first value, null
            // included.
            var set = this.CreateBindingSet<CuadroTalleresLunasView, CuadroTalleresLunasViewModel>();
            set.Bind(this).For(v => v.Sugerencias).To(vm => vm.Sugerencias);
            set.Apply();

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

        private IList<LocationSearchResult> _sugerencias;
        public IList<LocationSearchResult> Sugerencias
        {
            get { return _sugerencias; }
            set
            {
                _sugerencias = value;
                UpdateSugerencias();
            }
        }

        /// <summary>
        /// Rows are added in list order, so dropdown row N matches Sugerencias[N] for OnItemClick.
        /// A null list only clears the adapter, and the custom font is reapplied only on the
        /// non-null path.
        /// </summary>
        private void UpdateSugerencias()
        {

            if (Sugerencias != null)
            {
                ((SugerenciasArrayAdapter)tvSugerencias.Adapter).Clear();

                foreach (var sugerencia in Sugerencias)
                {
                    ((SugerenciasArrayAdapter)tvSugerencias.Adapter).Add(sugerencia.Descripcion);
                }

                ((SugerenciasArrayAdapter)tvSugerencias.Adapter).NotifyDataSetChanged();
                CustomViewHelper.SetCustomTextFont(tvSugerencias, this.Context);
            }
            else
            {
                if (tvSugerencias.Adapter != null)
                {
                    ((SugerenciasArrayAdapter)tvSugerencias.Adapter).Clear();
                }
            }
        }

        #region ITextWatcher

        public void AfterTextChanged(IEditable? s)
        {

        }

        public void BeforeTextChanged(Java.Lang.ICharSequence? s, int start, int count, int after)
        {

        }

        public void OnTextChanged(Java.Lang.ICharSequence? s, int start, int before, int count)
        {
            // Reads the box's full Text rather than the s argument and sends it on every change,
            // so each keystroke triggers a search.
            ViewModel?.BuscarTextoCommand?.Execute(tvSugerencias.Text.ToString());
        }

        #endregion
        #region AdapterView.IOnItemClickListener

        public void OnItemClick(AdapterView? parent, View? view, int position, long id)
        {

            // Guards against a position past a list that changed after the dropdown was shown;
            // after a valid pick, CloseSoftKeyboard is called.
            if (Sugerencias != null && position >= 0 && position < Sugerencias.Count)
            {
                ViewModel?.SeleccionarSugerenciaCommand?.Execute(Sugerencias[position]);
                this.CloseSoftKeyboard(true);
            }
        }

        #endregion

    }
}
