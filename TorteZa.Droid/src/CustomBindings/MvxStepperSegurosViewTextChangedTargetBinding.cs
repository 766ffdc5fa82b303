/*
 * Connects a bound value two-way to the text of a StepperSegurosView's Input field. SetValueImpl
 * writes the source value into the field, and the TextChanged and FocusChange handlers attached in
 * SubscribeToEvents push the field's text back through FireValueChanged. Dispose detaches those
 * handlers only if SubscribeToEvents got as far as attaching them. An emptied field is refilled
 * with "0" before its text is pushed.
 */
using System;
using Android.Views;
using MvvmCross.Binding;
using MvvmCross.Platforms.Android.Binding.Target;
using TorteZa.Droid.CustomViews;
using Google.Android.Material.TextField;
using Android.Widget;
using Android.Text;

namespace TorteZa.Droid.CustomBindings
{
    public class MvxStepperSegurosViewTextChangedTargetBinding : MvxAndroidTargetBinding
    {
        /// <summary>
        /// Set only once both handlers are attached; SubscribeToEvents returns early when the view
        /// or Input is null, and then Dispose has nothing to detach.
        /// </summary>
        private bool _subscribed;
        protected StepperSegurosView StepperView => (StepperSegurosView)Target;

        public MvxStepperSegurosViewTextChangedTargetBinding(StepperSegurosView target) : base(target)
        {
            
        }

        public override Type TargetValueType => typeof(StepperSegurosView);

        protected override void SetValueImpl(object target, object value)
        {
            var v = (StepperSegurosView)target;
            if (v == null || v.Input == null) return;

            // A null source value clears the field instead of failing in ToString.
            value = value ?? string.Empty;
            // Setting Text here raises TextChanged once events are subscribed, so a value coming
            // from the source is pushed straight back to it.
            v.Input.Text = value.ToString();
        }

        public override MvxBindingMode DefaultMode => MvxBindingMode.TwoWay;

        public override void SubscribeToEvents()
        {
            var stepperView = this.StepperView;
            if (stepperView == null || stepperView.Input == null) return;

            stepperView.Input.FocusChange += HandleFocusChange;
            stepperView.Input.TextChanged += Input_TextChanged;

            _subscribed = true;

        }

        private void Input_TextChanged(object sender, TextChangedEventArgs e)
        {
            var editText = (TextInputEditText)sender;
            if (editText == null) return;


            // Keeps the caret at the end after every change, so further typing appends.
            editText.SetSelection(editText.Text.Length);

            // Assigning "0" raises TextChanged again: the nested call pushes "0", and this call
            // then pushes "0" a second time.
            if (string.IsNullOrEmpty(editText.Text))
            {
                editText.Text = "0";
            }

            FireValueChanged(editText.Text);
                        
        }

        private void HandleFocusChange(object sender, View.FocusChangeEventArgs e)
        {
            var editText = (TextInputEditText)sender;
            if (editText == null) return;

            // Pushes the text once more when the field loses focus; gaining focus pushes nothing.
            if (!e.HasFocus)
            {
                FireValueChanged(editText.Text);
            }
        }

        protected override void Dispose(bool isDisposing)
        {
            if (isDisposing)
            {
                var stepperView = this.StepperView;
                if (stepperView != null && stepperView.Input != null && _subscribed)
                {
                    stepperView.Input.FocusChange -= HandleFocusChange;
                    stepperView.Input.TextChanged -= Input_TextChanged;

                    _subscribed = false;
                }
            }
            base.Dispose(isDisposing);
        }


    }
}
