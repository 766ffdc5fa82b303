/*
 * Shows a search box whose dropdown offers suggestions from the view model. Each edit sends the
 * whole current text to BuscarTextoCommand. When the view model raises PropertyChanged for
 * Sugerencias, the adapter is refilled with each suggestion's Descripcion in list order. Tapping a
 * row runs SeleccionarSugerenciaCommand with the suggestion at that index and closes the soft
 * keyboard. The PropertyChanged handler is attached only between OnResume and OnPause, so a change
 * raised while paused is never applied to the dropdown.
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
    [Register("torteza.droid.views.CuadroMedicoPorProximidadView")]
    public class CuadroMedicoPorProximidadView : BaseFragment<CuadroMedicoPorProximidadViewModel>, MvvmCross.Binding.BindingContext.IMvxBindingContextOwner, Android.Text.ITextWatcher, Android.Widget.AdapterView.IOnItemClickListener
    {
        /// <summary>
        /// Assigned in OnCreateView; UpdateSugerencias and the text and click callbacks all use it
        /// afterwards.
        /// </summary>
        private AutoCompleteTextView tvSugerencias;

        protected override int FragmentId
        {
            get
            {
                return Resource.Layout.cuadro_medico_por_proximidad_view;
            }
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = base.OnCreateView(inflater, container, savedInstanceState);

            tvSugerencias = view.FindViewById<AutoCompleteTextView>(Resource.Id.tvSugerencias);
            // The adapter starts empty and is filled only by UpdateSugerencias.
            tvSugerencias.Adapter = new SugerenciasArrayAdapter(Context, Resource.Layout.cpmk_sugerencias_listitem);
            CustomViewHelper.SetCustomTextFont(tvSugerencias, Context);
            // A threshold of 1 lets the dropdown open after a single typed character.
            tvSugerencias.Threshold = 1;
            // Registers this fragment as the ITextWatcher, so OnTextChanged below runs on every
            // edit.
            tvSugerencias.AddTextChangedListener(this);
            tvSugerencias.OnItemClickListener = this;

            return view;
        }

        public override void OnResume()
        {
            // Paired with the removal in OnPause, so at most one handler is attached at a time;
            // two additions would refill the list twice per change.
            ViewModel.PropertyChanged += ViewModel_OnPropertyChanged;
            base.OnResume();
        }

        public override void OnPause()
        {
            base.OnPause();
            ViewModel.PropertyChanged -= ViewModel_OnPropertyChanged;
        }

        private void ViewModel_OnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(ViewModel.Sugerencias))
            {
                UpdateSugerencias();
            }
        }

        /// <summary>
        /// Adapter row i always holds ViewModel.Sugerencias[i].Descripcion, and OnItemClick relies
        /// on this to map a tapped position back to a suggestion; a null list just empties the
        /// dropdown.
        /// </summary>
        private void UpdateSugerencias()
        {
            if (ViewModel.Sugerencias != null)
            {
                (tvSugerencias.Adapter as SugerenciasArrayAdapter).Clear();
                var sugerencias = new List<string>();
                foreach (var sugerencia in ViewModel.Sugerencias)
                {
                    sugerencias.Add(sugerencia.Descripcion);
                }
                (tvSugerencias.Adapter as SugerenciasArrayAdapter).AddAll(sugerencias);
                (tvSugerencias.Adapter as SugerenciasArrayAdapter).NotifyDataSetChanged();
            }
            else
            {
                (tvSugerencias.Adapter as SugerenciasArrayAdapter)?.Clear();
            }
        }

        /// <summary>
        /// Empty, as ITextWatcher requires it; all the work happens in OnTextChanged.
        /// </summary>
        public void AfterTextChanged(IEditable s)
        {

        }

        public void BeforeTextChanged(ICharSequence s, int start, int count, int after)
        {

        }

        public void OnTextChanged(ICharSequence s, int start, int before, int count)
        {
            // Sends the full field text rather than the changed range, so typing "a" after "M"
            // sends "Ma"; nothing is sent while no view model is attached.
            ViewModel?.BuscarTextoCommand.Execute(tvSugerencias.Text.ToString());
        }

        public void OnItemClick(AdapterView parent, View view, int position, long id)
        {
            // The bounds check ignores a position the current list does not contain, for example
            // after the list is replaced between drawing and tapping.
            if (ViewModel.Sugerencias != null && position >= 0 && position < ViewModel.Sugerencias.Count)
            {
                ViewModel?.SeleccionarSugerenciaCommand.Execute(ViewModel.Sugerencias[position]);
                CloseSoftKeyboard(true);
            }
        }
    }
}
