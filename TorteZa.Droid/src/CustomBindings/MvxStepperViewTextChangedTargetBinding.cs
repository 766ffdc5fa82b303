/*
 * Connects a bound value two-way to the text of a StepperView's Input field. SetValueImpl writes
 * the source value into the field, and the TextChanged and FocusChange handlers attached in
 * SubscribeToEvents send the field's text back through FireValueChanged. Dispose removes those
 * handlers only when they were actually attached.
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
    public class MvxStepperViewTextChangedTargetBinding : MvxAndroidTargetBinding
    {
        /// <summary>
        /// Becomes true only after both handlers are attached; when the view or Input is null,
        /// SubscribeToEvents returns early and this stays false.
        /// </summary>
        private bool _subscribed;
        protected StepperView StepperView => (StepperView)Target;

        public MvxStepperViewTextChangedTargetBinding(StepperView target) : base(target)
        {
            
        }

        public override Type TargetValueType => typeof(StepperView);

        protected override void SetValueImpl(object target, object value)
        {
            var v = (StepperView)target;
            if (v == null || v.Input == null) return;

            // A null source value becomes an empty field rather than throwing in ToString.
            value = value ?? string.Empty;
            // Setting Text here raises TextChanged once subscribed, so a value from the source is
            // echoed back to it.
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


            // Moves the caret to the end after every change so typed digits are appended.
            editText.SetSelection(editText.Text.Length);

            // Nothing replaces an emptied field here, so an empty string is pushed to the source.
            FireValueChanged(editText.Text);
                        
        }

        private void HandleFocusChange(object sender, View.FocusChangeEventArgs e)
        {
            var editText = (TextInputEditText)sender;
            if (editText == null) return;

            // Only losing focus pushes the text again; gaining focus is ignored.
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
