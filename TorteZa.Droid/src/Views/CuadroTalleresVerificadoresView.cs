/*
 * Lets the user search for an address. Each text change runs BuscarTextoCommand, and the bound
 * Sugerencias list refills the AutoCompleteTextView dropdown. Picking an entry runs
 * SeleccionarSugerenciaCommand with the matching result and closes the soft keyboard. There is no
 * map here, and OnResume and OnPause add nothing to the base fragment.
 */
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Text;
using Android.Text.Method;
using Android.Text.Style;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.App;
using AndroidX.AppCompat.Widget;
using TorteZa.Core.Services;
using TorteZa.Core.ViewModels;
using TorteZa.Core.ViewModels.Seguros.Servicios.Auto;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using System;
using System.Collections.Generic;
using System.Linq;
using static Android.Widget.AdapterView;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_main, true)]
    [Register("torteza.droid.views.CuadroTalleresVerificadoresView")]
    public class CuadroTalleresVerificadoresView : BaseFragment<CuadroTalleresVerificadoresViewModel>, ITextWatcher, AdapterView.IOnItemClickListener
    {
        private AutoCompleteTextView? tvSugerencias;
        private IList<LocationSearchResult>? _sugerencias;

        protected override int FragmentId => Resource.Layout.cuadro_talleres_view_verificadores;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = base.OnCreateView(inflater, container, savedInstanceState);

            tvSugerencias = view.FindViewById<AutoCompleteTextView>(Resource.Id.tvSugerencias);

            // Threshold 1 opens the dropdown from the first character; the fragment is both the
            // text watcher and the item-click listener.
            tvSugerencias.Adapter = new SugerenciasArrayAdapter(Context, Resource.Layout.sugerencia_item);
            tvSugerencias.Threshold = 1;
            tvSugerencias.AddTextChangedListener(this);
            tvSugerencias.OnItemClickListener = this;

            var set = this.CreateBindingSet<CuadroTalleresVerificadoresView, CuadroTalleresVerificadoresViewModel>();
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

        public IList<LocationSearchResult>? Sugerencias
        {
            get => _sugerencias;
            set
            {
                _sugerencias = value;
                UpdateSugerencias();
            }
        }

        /// <summary>
        /// Clears the adapter and refills it with each Descripcion in list order, so a dropdown
        /// position indexes Sugerencias directly. It then notifies the adapter and reapplies the
        /// custom font. A null list only clears the dropdown.
        /// </summary>
        private void UpdateSugerencias()
        {
            if (Sugerencias != null)
            {
                (tvSugerencias.Adapter as SugerenciasArrayAdapter)?.Clear();

                foreach (var sugerencia in Sugerencias)
                {
                    (tvSugerencias.Adapter as SugerenciasArrayAdapter)?.Add(sugerencia.Descripcion);
                }

                (tvSugerencias.Adapter as SugerenciasArrayAdapter)?.NotifyDataSetChanged();
                CustomViewHelper.SetCustomTextFont(tvSugerencias, Context);
            }
            else
            {
                (tvSugerencias.Adapter as SugerenciasArrayAdapter)?.Clear();
            }
        }

        public void AfterTextChanged(IEditable? s)
        {
        }

        public void BeforeTextChanged(Java.Lang.ICharSequence? s, int start, int count, int after)
        {
        }

        public void OnTextChanged(Java.Lang.ICharSequence? s, int start, int before, int count)
        {
            // Reads the whole text from the view rather than the changed sequence; every change,
            // including deletions, starts a search.
            ViewModel?.BuscarTextoCommand.Execute(tvSugerencias.Text.ToString());
        }

        public void OnItemClick(AdapterView parent, View view, int position, long id)
        {
            // The bounds check keeps a position from an outdated dropdown from indexing past the
            // list.
            if (Sugerencias != null &&
                position >= 0 && position < Sugerencias.Count)
            {
                ViewModel?.SeleccionarSugerenciaCommand.Execute(Sugerencias[position]);
                CloseSoftKeyboard(true);
            }
        }
    }
}
