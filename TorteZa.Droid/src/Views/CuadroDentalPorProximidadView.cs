/*
 * Search fragment whose autocomplete field sends each text change to BuscarTextoCommand and fills
 * its dropdown from the view model's Sugerencias. It binds nothing itself: it listens to
 * PropertyChanged between OnResume and OnPause and reads Sugerencias straight from the view model.
 * Picking a suggestion runs SeleccionarSugerenciaCommand and closes the soft keyboard.
 */
using Android.OS;
using Android.Runtime;
using Android.Text;
using Android.Views;
using Android.Widget;
using TorteZa.Core.ViewModels;
using TorteZa.Droid.Views.Main.HomeResume.Adapters;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using System.Collections.Generic;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.nav_host_fragment_content_main, true, fragmentArgumentsBinding: true)]
    [Register("torteza.droid.views.CuadroDentalPorProximidadView")]
    public class CuadroDentalPorProximidadView : BaseFragment<CuadroDentalPorProximidadViewModel>, ITextWatcher, AdapterView.IOnItemClickListener
    {
        private AutoCompleteTextView tvSugerencias;

        protected override int FragmentId => Resource.Layout.fragment_cuadrodental_porproximidad;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = base.OnCreateView(inflater, container, savedInstanceState);
            tvSugerencias = view.FindViewById<AutoCompleteTextView>(Resource.Id.tvSearchbar);
            tvSugerencias.Adapter = new SugerenciasArrayAdapter(Context, Resource.Layout.fragment_clinic_sugerencias_desplegable);
            // The custom font is set once here, while the dropdown is still empty.
            CustomViewHelper.SetCustomTextFont(tvSugerencias, Context);
            // One typed character is enough to open the dropdown.
            tvSugerencias.Threshold = 1;
            tvSugerencias.AddTextChangedListener(this);
            tvSugerencias.OnItemClickListener = this;
            
            return view;
        }

        public override void OnResume()
        {
            // Subscribing before base.OnResume and unsubscribing after base.OnPause keeps a single
            // handler attached, active only while the fragment is resumed.
            ViewModel.PropertyChanged += ViewModel_OnPropertyChanged;
            base.OnResume();
        }

        public override void OnPause()
        {
            base.OnPause();
            ViewModel.PropertyChanged -= ViewModel_OnPropertyChanged;
        }

        private void ViewModel_OnPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(ViewModel.Sugerencias))
            {
                UpdateSugerencias();
            }
        }

        /// <summary>
        /// Replaces the dropdown contents with each suggestion's Descripcion in one AddAll, keeping
        /// list order so a clicked position maps to the same index in ViewModel.Sugerencias; null
        /// only empties it.
        /// </summary>
        void UpdateSugerencias()
        {
            if (ViewModel.Sugerencias != null)
            {
                (tvSugerencias.Adapter as SugerenciasArrayAdapter).Clear();

                var Lista = new List<string>();
                foreach (var item in ViewModel.Sugerencias)
                {
                    Lista.Add(item.Descripcion);
                }
                (tvSugerencias.Adapter as SugerenciasArrayAdapter).AddAll(Lista);

                (tvSugerencias.Adapter as SugerenciasArrayAdapter).NotifyDataSetChanged();
            }
            else
            {
                if (tvSugerencias.Adapter != null)
                {
                    (tvSugerencias.Adapter as SugerenciasArrayAdapter).Clear();
                }
            }
        }

        #region ITextWatcher impl
        public void AfterTextChanged(IEditable s)
        {

        }

        public void BeforeTextChanged(Java.Lang.ICharSequence s, int start, int count, int after)
        {
            
        }

        public void OnTextChanged(Java.Lang.ICharSequence s, int start, int before, int count)
        {
            // Reads the field's whole text rather than the changed slice, so the command always
            // receives the full query.
            ViewModel?.BuscarTextoCommand.Execute(tvSugerencias.Text.ToString());
        }

        /// <summary>
        /// Bounds-checks the position against the current suggestions before selecting, ignoring
        /// clicks that no longer match an entry, and hides the keyboard only after a valid pick.
        /// </summary>
        public void OnItemClick(AdapterView parent, View view, int position, long id)
        {
            if (ViewModel.Sugerencias != null)
            {
                if (position >= 0 && position < ViewModel.Sugerencias.Count)
                {
                    ViewModel?.SeleccionarSugerenciaCommand.Execute(ViewModel.Sugerencias[position]);
                    CloseSoftKeyboard(true);
                }
            }
        }
        #endregion
        
    }
}
