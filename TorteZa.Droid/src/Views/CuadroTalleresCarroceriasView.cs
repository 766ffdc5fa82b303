/*
 * Offers an autocomplete search box fed by an MvvmCross binding rather than a PropertyChanged
 * subscription. OnCreateView sets up the dropdown and binds this fragment's Sugerencias property
 * to the view model's. Each value the binding pushes is stored locally and rebuilds the adapter.
 * Text edits go to BuscarTextoCommand. A tap looks the suggestion up in the locally stored list,
 * so the adapter rows and the selected item always come from the same list.
 */
using System;using System.Collections;using System.ComponentModel;using System.Linq.Expressions;using System.Reflection;using System.Windows.Input;
using Android.App;using Android.OS;using Android.Text;using Android.Util;using Android.Views;using Android.Widget;using Google.Android.Material.BottomSheet;using MvvmCross.Base;using MvvmCross.Binding;using MvvmCross.Platforms.Android.Presenters.Attributes;using MvvmCross.Commands;using AndroidX.AppCompat.Widget;
using TorteZa.Core.ViewModels;using TorteZa.Core.Models;using TorteZa.Core.Services;using MvvmCross.Binding.BindingContext;using Android.Gms.Maps;using Android.Gms.Maps.Model;
using Java.Lang;using Org.Json;using System.Collections.Generic;
using MvvmCross.ViewModels;using System.Timers;using MvvmCross.Plugin.Messenger;using static Android.Views.ViewGroup;
using static AndroidX.RecyclerView.Widget.RecyclerView;
using Android.Text.Method;
using Android.Runtime;
using Timer = System.Timers.Timer;
using MvvmCross.DroidX.RecyclerView;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.CuadroTalleresCarroceriasView")]
    public class CuadroTalleresCarroceriasView : BaseFragment<CuadroTalleresCarroceriasViewModel>, MvvmCross.Binding.BindingContext.IMvxBindingContextOwner, Android.Text.ITextWatcher, Android.Widget.AdapterView.IOnItemClickListener
    {
        /// <summary>
        /// Assigned in OnCreateView before the binding is applied, because the Sugerencias setter
        /// reaches the adapter through it.
        /// </summary>
        private AutoCompleteTextView tvSugerencias;
        /// <summary>
        /// Holds the last list the binding pushed; it stays null until the first update.
        /// </summary>
        private IList<LocationSearchResult> _sugerencias;
        protected override int FragmentId
        {
            get
            {
                return Resource.Layout.cuadro_talleres_carrocerias_view;
            }
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = base.OnCreateView(inflater, container, savedInstanceState);

            tvSugerencias = view.FindViewById<AutoCompleteTextView>(Resource.Id.tvSugerencias);
            tvSugerencias.Adapter = new SugerenciasArrayAdapter(Context, Resource.Layout.cpmk_sugerencias_listitem);
            // With a threshold of 1 the dropdown can open after one character.
            tvSugerencias.Threshold = 1;
            tvSugerencias.AddTextChangedListener(this);
            tvSugerencias.OnItemClickListener = this;

            // The binding is created once each time the view is created and is not touched in
            // OnPause, so updates keep arriving while paused.
            var set = this.CreateBindingSet<CuadroTalleresCarroceriasView, CuadroTalleresCarroceriasViewModel>();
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

        /// <summary>
        /// The binding target: every assignment, from the binding or from code, both stores the
        /// list and rebuilds the dropdown.
        /// </summary>
        public IList<LocationSearchResult> Sugerencias
        {
            get
            {
                return _sugerencias;
            }
            set
            {
                _sugerencias = value;
                UpdateSugerencias();
            }
        }

        /// <summary>
        /// Clears the adapter and adds each Descripcion in order, so adapter row i matches
        /// Sugerencias[i]; a null list just empties it.
        /// </summary>
        private void UpdateSugerencias()
        {
            if (Sugerencias != null)
            {
                (tvSugerencias.Adapter as SugerenciasArrayAdapter).Clear();
                foreach (var sugerencia in Sugerencias)
                {
                    (tvSugerencias.Adapter as SugerenciasArrayAdapter).Add(sugerencia.Descripcion);
                }
                (tvSugerencias.Adapter as SugerenciasArrayAdapter).NotifyDataSetChanged();
                // The custom font is set again after every non-null refill, not once at creation.
                CustomViewHelper.SetCustomTextFont(tvSugerencias, Context);
            }
            else
            {
                (tvSugerencias.Adapter as SugerenciasArrayAdapter)?.Clear();
            }
        }


        /// <summary>
        /// Empty, as ITextWatcher requires it; only OnTextChanged acts.
        /// </summary>
        public void AfterTextChanged(IEditable s)
        {

        }

        public void BeforeTextChanged(ICharSequence s, int start, int count, int after)
        {

        }

        public void OnTextChanged(ICharSequence s, int start, int before, int count)
        {
            // Sends the full current text on every edit, deletions included; nothing is sent while
            // no view model is attached.
            ViewModel?.BuscarTextoCommand.Execute(tvSugerencias.Text.ToString());
        }

        public void OnItemClick(AdapterView parent, View view, int position, long id)
        {
            // Uses the stored list, the same one the rows were built from; out-of-range positions
            // are ignored.
            if (Sugerencias != null && position >= 0 && position < Sugerencias.Count)
            {
                ViewModel?.SeleccionarSugerenciaCommand.Execute(Sugerencias[position]);
                CloseSoftKeyboard(true);
            }
        }
    }
}
