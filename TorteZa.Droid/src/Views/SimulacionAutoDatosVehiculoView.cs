/*
 * Lets the user type a vehicle brand and pick it from a dropdown of suggestions supplied by the
 * view model. Each text change sends the whole field text to BuscarTextoCommand. The view model's
 * Sugerencias list then flows back through a binding into the Sugerencias property, whose setter
 * refills the adapter. Tapping a suggestion indexes that same list by position, runs
 * SeleccionarSugerenciaCommand with the chosen string and closes the keyboard.
 */
using TorteZa.Core.ViewModels;
using MvvmCross.Base;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using System.Collections.Generic;
using Android.Views;
using Android.Widget;
using Android.OS;
using Android.Content;

using Android.Text;
using Object = Java.Lang.Object;
using TorteZa.Droid;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    public class SimulacionAutoDatosVehiculoView : BaseFragment<SimulacionAutoDatosVehiculoViewModel>, ITextWatcher, AdapterView.IOnItemClickListener
    {
        Android.Views.View view;
        private AutoCompleteTextView tvSugerenciasMarcas;

        private IList<string> _sugerencias;

        protected override int FragmentId => Resource.Layout.SimulacionAutoDatosVehiculoView;

        public override Android.Views.View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            view = base.OnCreateView(inflater, container, savedInstanceState);

            this.tvSugerenciasMarcas = view.FindViewById<AutoCompleteTextView>(Resource.Id.tvSugerenciasMarcas);
            this.tvSugerenciasMarcas.Adapter = new SugerenciasArrayAdapter(this.Context, Resource.Layout.SelectItemTextSimple);
            // With a threshold of 1 the dropdown can open after the first typed character.
            this.tvSugerenciasMarcas.Threshold = 1;
            // The fragment is its own text watcher and item click listener; only OnTextChanged and
            // OnItemClick do any work.
            this.tvSugerenciasMarcas.AddTextChangedListener(this);
            this.tvSugerenciasMarcas.OnItemClickListener = this;
            MvxFluentBindingDescriptionSet<SimulacionAutoDatosVehiculoView, SimulacionAutoDatosVehiculoViewModel> set = this.CreateBindingSet<SimulacionAutoDatosVehiculoView, SimulacionAutoDatosVehiculoViewModel>();
            // Each change of the view model's Sugerencias sets this view's Sugerencias property,
            // which in turn calls UpdateSugerencias.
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

        public IList<string> Sugerencias
        {
            get { return _sugerencias; }
            set { _sugerencias = value; UpdateSugerencias(); }
        }

        /// <summary>
        /// Refills the adapter in list order, so adapter positions line up with indexes into
        /// Sugerencias; a null list just empties the adapter.
        /// </summary>
        private void UpdateSugerencias()
        {
            if (Sugerencias != null)
            {
                (tvSugerenciasMarcas.Adapter as SugerenciasArrayAdapter).Clear();
                foreach (string sugerencia in Sugerencias)
                {
                    (tvSugerenciasMarcas.Adapter as SugerenciasArrayAdapter).Add(sugerencia);
                }
                (tvSugerenciasMarcas.Adapter as SugerenciasArrayAdapter).NotifyDataSetChanged();
                this.tvSugerenciasMarcas.SetCustomTextFont(this.Context);
            }
            else
            {
                if (tvSugerenciasMarcas.Adapter != null)
                {
                    (tvSugerenciasMarcas.Adapter as SugerenciasArrayAdapter).Clear();
                }
            }
        }

        public void AfterTextChanged(IEditable s)
        {

        }

        public void BeforeTextChanged(Java.Lang.ICharSequence s, int start, int count, int after)
        {
        }

        public void OnTextChanged(Java.Lang.ICharSequence s, int start, int before, int count)
        {
            // Sends the full current text, not only the changed characters; nothing runs while
            // ViewModel is null.
            this.ViewModel?.BuscarTextoCommand.Execute(tvSugerenciasMarcas.Text.ToString());
        }

        public void OnItemClick(AdapterView parent, Android.Views.View view, int position, long id)
        {
            // The position is checked against the current list because the list can be replaced
            // after the dropdown was shown; an out-of-range tap is ignored.
            if (Sugerencias != null && position >= 0 && position < Sugerencias.Count)
            {
                this.ViewModel?.SeleccionarSugerenciaCommand.Execute(Sugerencias[position]);

                this.CloseSoftKeyboard(true);
            }
        }
    }
}
