/*
 * Lets the user pick new monthly credit, daily purchase and ATM withdrawal limits with three
 * sliders, each split into a number of steps that the view model supplies. Amounts and step counts
 * arrive through MvvmCross bindings on the helper properties, whose setters turn the amount into a
 * step and move the slider. When the user lets go of a slider, OnStopTrackingTouch snaps it down
 * to a step and passes that step to the view model's matching change method. Four collapsible
 * sections follow view-model flags in both directions: bindings open or close them, and their
 * change events write the state back, but only between OnResume and OnPause.
 */
using AndroidX.AppCompat.Widget;
using Android.Widget;
using Android.OS;
using Android.Views;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using MvvmCross.ViewModels;
using TorteZa.Core.ViewModels;
using System;
using Math = System.Math;

namespace TorteZa.Droid.Views
{
	/// <summary>
	/// Shown inside the main dashboard container of the MainViewModel screen and added to the back
	/// stack, so Back returns to the previous fragment.
	/// </summary>
	[MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.mainLayoutDashboard, addToBackStack: true)]
	public class ModificarLimitesView : BaseFragment<ModificarLimitesViewModel>, SeekBar.IOnSeekBarChangeListener
    {
		/// <summary>
		/// Each slider's progress is treated as a 0 to 100 scale cut into equal steps; see
		/// SetStepOnSeekBar and OnStopTrackingTouch.
		/// </summary>
		private AppCompatSeekBar limiteMensualCreditoSeekbar;
		private AppCompatSeekBar limiteDiarioComprasSeekbar;
        private AppCompatSeekBar limiteDisposicionCajeroSeekbar;

        /// <summary>
        /// Display-only fields: SetupEditTextForNonEdition blocks focus, clicks and the soft
        /// keyboard on them.
        /// </summary>
        private EditText etNuevoLimiteMensualCredito;
        private EditText etNuevoLimiteDiarioCompras;
        private EditText etNuevoLimiteDisposicionCajero;

        /// <summary>
        /// Collapsible sections whose open state is kept in step with the view model through the
        /// *ExpandedHelper properties and Expandable_OnExpandedChanged.
        /// </summary>
        private ExpandableLayout elTarjeta;
        private ExpandableLayout elComprasDiarias;
        private ExpandableLayout elCajero;
        private ExpandableLayout elMensual;
        protected override int FragmentId => Resource.Layout.view_modificar_limites;

		/// <summary>
		/// Bound to NuevoLimiteCredito.AmountValue. Each new amount is stored and the credit slider
		/// moves to the matching step, so an amount changed in the view model shows up on the
		/// slider.
		/// </summary>
		public double LimiteMensualCreditoHelper {
			get => _LimiteMensualCredito;
			set {
				_LimiteMensualCredito = value;
				SetUpSeekbarCredito (value, limiteMensualCreditoSeekbar);
			}
		}

		/// <summary>
		/// Same as the credit helper, for the daily purchase amount and its slider.
		/// </summary>
		public double LimiteDiarioComprasHelper {
			get => _LimiteDiarioCompras;
			set {
				_LimiteDiarioCompras = value;
				SetUpSeekbarCompras (value, limiteDiarioComprasSeekbar);
			}
		}

        /// <summary>
        /// Same again, for the ATM amount and its slider.
        /// </summary>
        public double LimiteDisposicionCajeroHelper
        {
            get => _LimiteDisposicionCajero;
            set
            {
                _LimiteDisposicionCajero = value;
                SetUpSeekbarCajeros(value, limiteDisposicionCajeroSeekbar);
            }
        }

        /// <summary>
        /// Bound to StepsCajeros; when the step count changes the slider is repositioned from the
        /// current cash limit.
        /// </summary>
        public int StepDisposicionCajeroHelper
        {
            get => _StepDisposicionCajeroHelper;
            set
            {
                _StepDisposicionCajeroHelper = value;
                if (ViewModel.LimiteCajeros != null)
                {
                    SetUpSeekbarCajeros(_LimiteDisposicionCajero, limiteDisposicionCajeroSeekbar);
                }
            }
        }

        /// <summary>
        /// Works like StepDisposicionCajeroHelper. A new step count changes the width of every
        /// step, so the slider is placed again from the stored amount. This is skipped while
        /// LimiteCompras is null.
        /// </summary>
        public int StepDiarioComprasHelper
        {
            get => _StepDiarioComprasHelper;
            set
            {
                _StepDiarioComprasHelper = value;
                if (ViewModel.LimiteCompras != null)
                {
                    SetUpSeekbarCompras(_LimiteDiarioCompras, limiteDiarioComprasSeekbar);
                }
            }
        }

        /// <summary>
        /// Works like the other step helpers, for the credit slider, and is skipped while
        /// LimiteCredito is null.
        /// </summary>
        public int StepMensualCreditoHelper
        {
            get => _StepMensualCreditoHelper;
            set
            {
                _StepMensualCreditoHelper = value;
                if (ViewModel.LimiteCredito != null)
                {
                    SetUpSeekbarCredito(_LimiteMensualCredito, limiteMensualCreditoSeekbar);
                }
            }
        }

        /// <summary>
        /// These hold the last values received through the bindings, and the step setters reuse the
        /// stored amounts to place the sliders again.
        /// </summary>
        double _LimiteMensualCredito;
        double _LimiteDiarioCompras;
        double _LimiteDisposicionCajero;
        int _StepDisposicionCajeroHelper;
        int _StepDiarioComprasHelper;
        int _StepMensualCreditoHelper;

        /// <summary>
        /// Widgets are looked up before the binding set is applied, because the helper setters that
        /// Apply triggers move these sliders and sections.
        /// </summary>
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = base.OnCreateView(inflater, container, savedInstanceState);

            etNuevoLimiteMensualCredito = view.FindViewById<EditText>(Resource.Id.et_nuevo_limite_mensual_credito);
            etNuevoLimiteDiarioCompras = view.FindViewById<EditText>(Resource.Id.et_nuevo_limite_diario_compras);
            etNuevoLimiteDisposicionCajero = view.FindViewById<EditText>(Resource.Id.et_nuevo_limite_disposicion_cajero);

            SetupEditTextForNonEdition(etNuevoLimiteMensualCredito);
            SetupEditTextForNonEdition(etNuevoLimiteDiarioCompras);
            SetupEditTextForNonEdition(etNuevoLimiteDisposicionCajero);

            limiteMensualCreditoSeekbar = view.FindViewById<AppCompatSeekBar>(Resource.Id.limiteMensualCreditoSeekbar);
            limiteDiarioComprasSeekbar = view.FindViewById<AppCompatSeekBar>(Resource.Id.limiteDiarioComprasSeekbar);
            limiteDisposicionCajeroSeekbar = view.FindViewById<AppCompatSeekBar>(Resource.Id.limiteDisposicionCajeroSeekbar);

			// This fragment is the one listener for all three sliders, and OnStopTrackingTouch
			// tells them apart by reference.
			limiteMensualCreditoSeekbar.SetOnSeekBarChangeListener (this);
			limiteDiarioComprasSeekbar.SetOnSeekBarChangeListener (this);
            limiteDisposicionCajeroSeekbar.SetOnSeekBarChangeListener (this);

            elTarjeta = (ExpandableLayout)view.FindViewById(Resource.Id.el_tarjeta);
            elMensual = (ExpandableLayout)view.FindViewById(Resource.Id.el_mensual);
            elComprasDiarias = (ExpandableLayout)view.FindViewById(Resource.Id.el_compras_diarias);
            elCajero = (ExpandableLayout)view.FindViewById(Resource.Id.el_cajero);

            var set = this.CreateBindingSet<ModificarLimitesView, ModificarLimitesViewModel>();

            // These setters only move the sliders. A slider the user drags reaches the view model
            // through the CambiarLimiteTarjeta* calls in OnStopTrackingTouch.
            set.Bind(this).For(v => v.LimiteMensualCreditoHelper).To(vm => vm.NuevoLimiteCredito.AmountValue);
			set.Bind (this).For (v => v.LimiteDiarioComprasHelper).To (vm => vm.NuevoLimiteCompras.AmountValue);
            set.Bind(this).For(v => v.LimiteDisposicionCajeroHelper).To(vm => vm.NuevoLimiteCajeros.AmountValue);

            // A change in step count places the slider again from the stored amount, so the
            // position stays right whether the amount or the count changes last.
            set.Bind(this).For(v => v.StepMensualCreditoHelper).To(vm => vm.StepsCredito);
            set.Bind(this).For(v => v.StepDiarioComprasHelper).To(vm => vm.StepsCompras);
            set.Bind(this).For(v => v.StepDisposicionCajeroHelper).To(vm => vm.StepsCajeros);

            // These bindings open or close the sections, and the reverse direction runs through
            // Expandable_OnExpandedChanged.
            set.Bind(this).For(v => v.TarjetaExpandedHelper).To(vm => vm.TarjetasExpanded);
            set.Bind(this).For(v => v.MensualExpandedHelper).To(vm => vm.LimiteCreditoExpanded);
            set.Bind(this).For(v => v.ComprasDiariasExpandedHelper).To(vm => vm.LimiteComprasExpanded);
            set.Bind(this).For(v => v.CajeroExpandedHelper).To(vm => vm.LimiteCajerosExpanded);

            set.Apply();

            return view;
        }

        /// <summary>
        /// Leaves the field for display only: no focus, no clicks, no soft keyboard and no
        /// suggestions. A null field is ignored.
        /// </summary>
        private void SetupEditTextForNonEdition (EditText editText)
		{
			if (editText == null) {
				return;
			}
			editText.Focusable = false;
			editText.Clickable = false;
			editText.FocusableInTouchMode = false;
			editText.ShowSoftInputOnFocus = false;
			editText.InputType = Android.Text.InputTypes.TextFlagNoSuggestions;
		}

		bool isStepValue = false;
		private void PlazoSeekbarOnProgressChanged (object sender, SeekBar.ProgressChangedEventArgs progressChangedEventArgs)
		{
			var progress = progressChangedEventArgs.Progress;

			if (isStepValue) {
				isStepValue = false;
				return;
			}
		}

		/// <summary>
		/// Section events are subscribed here and removed in OnPause, so each resume attaches
		/// exactly one handler per section instead of stacking duplicates.
		/// </summary>
		public override void OnResume ()
		{
			base.OnResume ();
			
			elTarjeta.OnExpandedChanged += Expandable_OnExpandedChanged;
			elMensual.OnExpandedChanged += Expandable_OnExpandedChanged;
			elComprasDiarias.OnExpandedChanged += Expandable_OnExpandedChanged;
			elCajero.OnExpandedChanged += Expandable_OnExpandedChanged;

        }

        /// <summary>
        /// Removes the handlers that OnResume added, before the base pause runs.
        /// </summary>
        public override void OnPause()
		{
			elTarjeta.OnExpandedChanged -= Expandable_OnExpandedChanged;
			elMensual.OnExpandedChanged -= Expandable_OnExpandedChanged;
			elComprasDiarias.OnExpandedChanged -= Expandable_OnExpandedChanged;
			elCajero.OnExpandedChanged -= Expandable_OnExpandedChanged;

			base.OnPause();
		}

		private void ViewModel_OnPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
		{
		}

        /// <summary>
        /// Finds which section fired by comparing references and writes its new open state into the
        /// matching view-model flag. Events from any other sender are ignored.
        /// </summary>
        void Expandable_OnExpandedChanged(object sender, bool e)
        {
            if (sender == elTarjeta)
            {
                ViewModel.TarjetasExpanded = e;
            }
            else if (sender == elMensual)
            {
                ViewModel.LimiteCreditoExpanded = e;
            }
            else if (sender == elComprasDiarias)
            {
                ViewModel.LimiteComprasExpanded = e;
            }
            else if (sender == elCajero)
            {
                ViewModel.LimiteCajerosExpanded = e;
            }
        }

		/// <summary>
		/// Required by the listener interface. Nothing happens while the slider is dragged, and the
		/// value is read only when the touch ends.
		/// </summary>
		public void OnProgressChanged(SeekBar seekBar, int progress, bool fromUser)
		{

		}

		public void OnStartTrackingTouch(SeekBar seekBar)
		{
		}

        /// <summary>
        /// Snaps the released slider to a step and reports it. For example, with StepsCompras = 4
        /// the range is 25.0, so progress 60 gives floor(60 / 25) = 2; the slider jumps back to 50
        /// and CambiarLimiteTarjetaCompras(2) is called. Progress 100 maps straight to the top
        /// step.
        /// </summary>
        public void OnStopTrackingTouch(SeekBar seekBar)
		{
            var progress = seekBar.Progress;
            var range = 0.0;
			var steps = 0;
            var step = 0;

            if (seekBar == limiteDiarioComprasSeekbar)
            {
                range = 100.0 / (ViewModel.StepsCompras);
                steps = ViewModel.StepsCompras;

				step = progress == 100 ? steps : (int)Math.Floor(progress / range);
				SetStepOnSeekBar(seekBar, range, step);
				ViewModel.CambiarLimiteTarjetaCompras(step);
            }
            else if(seekBar == limiteDisposicionCajeroSeekbar)
			{
                range = 100.0 / (ViewModel.StepsCajeros);
                steps = ViewModel.StepsCajeros;

				step = progress == 100 ? steps : (int)Math.Floor(progress / range);
                SetStepOnSeekBar(seekBar, range, step);
                ViewModel.CambiarLimiteTarjetaCajeros(step);
            }
            else
            {
				// Any slider other than the purchase and ATM ones ends up here, which in this
				// fragment means the credit slider.
				range = 100.0 / (ViewModel.StepsCredito);
				steps = ViewModel.StepsCredito;

				step = progress == 100 ? steps : (int)Math.Floor(progress / range);
				SetStepOnSeekBar(seekBar, range, step);
				ViewModel.CambiarLimiteTarjetaCredito(step);
            }
        }

        /// <summary>
        /// Places the credit slider from an amount. The view model's step count sets the width of
        /// each step.
        /// </summary>
        void SetUpSeekbarCredito(double limiteTarjeta, SeekBar seekbar)
        {
            var range = 100.0 / (ViewModel.StepsCredito);
            // Turns an amount into a zero-based step above the minimum, as CambiarLimiteTarjetaCredito
            // builds it: with a minimum of 1000 and a multiple of 1000, an amount of 3000 gives step 2.
            var step = (int)((limiteTarjeta - (ViewModel.LimiteMinimoCredito?.AmountValue ?? 0)) / ViewModel.LimiteMultiploCredito);

            SetStepOnSeekBar(seekbar, range, step);
        }

        /// <summary>
        /// Same conversion for the ATM limit, using its own minimum and multiple. A missing minimum
        /// counts as 0, so with a multiple of 500 an amount of 1500 gives step 3.
        /// </summary>
        void SetUpSeekbarCajeros(double limiteTarjeta, SeekBar seekbar)
        {
            var range = 100.0 / (ViewModel.StepsCajeros);
            var step = (int)((limiteTarjeta - (ViewModel.LimiteMinimoCajeros?.AmountValue ?? 0)) / ViewModel.LimiteMultiploCajeros);
            SetStepOnSeekBar(seekbar, range, step);
        }

        /// <summary>
        /// Same conversion for daily purchases. The cast truncates, so an amount between two steps
        /// lands on the lower one: with a minimum of 0 and a multiple of 1000, 2500 gives step 2.
        /// </summary>
        void SetUpSeekbarCompras(double limiteTarjeta, SeekBar seekbar)
        {
            var range = 100.0 / (ViewModel.StepsCompras);
            var step = (int)((limiteTarjeta - (ViewModel.LimiteMinimoCompras?.AmountValue ?? 0)) / ViewModel.LimiteMultiploCompras);

            SetStepOnSeekBar(seekbar, range, step);
        }

        /// <summary>
        /// Turns a step back into progress, and the product is truncated to an int. For example,
        /// with 4 steps the range is 25.0, so step 3 gives progress 75.
        /// </summary>
        void SetStepOnSeekBar(SeekBar seekBar, double range, int step)
        {
            var seekBarProgress = step * range;
            seekBar.Progress = (int)seekBarProgress;
        }

        /// <summary>
        /// Bound to TarjetasExpanded, it shows or hides the card section as the flag changes. The
        /// ?. skips the call if the section was not found.
        /// </summary>
        public bool TarjetaExpandedHelper
        {
            get => _tarjetaExpandedHelper;
            set
            {
                _tarjetaExpandedHelper = value;

                if (TarjetaExpandedHelper)
                    elTarjeta?.ShowNow();
                else
                    elTarjeta?.HideNow();
            }
        }

        /// <summary>
        /// Same pattern for the daily purchase section, bound to LimiteComprasExpanded.
        /// </summary>
        public bool ComprasDiariasExpandedHelper
        {
            get => _comprasDiariasExpandedHelper;
            set
            {
                _comprasDiariasExpandedHelper = value;

                if (ComprasDiariasExpandedHelper)
                    elComprasDiarias?.ShowNow();
                else
                    elComprasDiarias?.HideNow();
            }
        }

        /// <summary>
        /// Same pattern for the ATM section, bound to LimiteCajerosExpanded.
        /// </summary>
        public bool CajeroExpandedHelper
        {
            get => _cajeroExpandedHelper;
            set
            {
                _cajeroExpandedHelper = value;

                if (CajeroExpandedHelper)
                    elCajero?.ShowNow();
                else
                    elCajero?.HideNow();
            }
        }

        /// <summary>
        /// Same pattern for the monthly credit section, bound to LimiteCreditoExpanded.
        /// </summary>
        public bool MensualExpandedHelper
        {
            get => _mensualExpandedHelper;
            set 
            {
                _mensualExpandedHelper = value;

                if (MensualExpandedHelper)
                    elMensual?.ShowNow();
                else
                    elMensual?.HideNow();
            }
        }

        /// <summary>
        /// These hold the last open states set through the bindings.
        /// </summary>
        bool _tarjetaExpandedHelper;
        bool _comprasDiariasExpandedHelper;
        bool _cajeroExpandedHelper;
        bool _mensualExpandedHelper;
    }
}
