/*
 * Builds a stepper control from Panel_StepperView, with a text input carrying a suffix label and
 * an underline, flanked by minus and plus buttons. Init finds the children, assigns new ids to the
 * input, suffix and underline and wires click and focus listeners; the XML constructors then apply
 * the suffix attribute. Minus and plus execute LessCommand or MoreCommand and then ask the hosting
 * Context to close the keyboard, while tapping the edit area focuses the input and opens the
 * keyboard. MvxStepperViewTextChangedTargetBinding reads and writes the value through Input.
 */
using System.Windows.Input;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Icu.Text;
using Android.Runtime;
using Android.Text;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.Widget;
using AndroidX.Core.Content;
using Google.Android.Material.TextField;
using Java.Text;
using Java.Util;
using AndroidIO = Java.IO;

namespace TorteZa.Droid.CustomViews
{
    /// <summary>
    /// Registers this Java class name so layout XML can use the view as
    /// es.talvotix.torteza.StepperView.
    /// </summary>
    [Register("es.talvotix.torteza.StepperView")]
    public class StepperView : LinearLayout, View.IOnClickListener
    {
        /// <summary>
        /// Public because the target binding writes its text and listens to its TextChanged and
        /// FocusChange events.
        /// </summary>
        public TextInputEditText Input;
        private TextView tvSuffix;
        private RelativeLayout rlEdit;
        private string suffix;
        View underLine;
        ImageButton btMinus;
        ImageButton btPlus;

        /// <summary>
        /// This constructor never calls SetAttributes, so Suffix is only set from code.
        /// </summary>
        public StepperView(Android.Content.Context context) : base(context)
        {
            Init();
        }

        public StepperView(Android.Content.Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Init();
            SetAttributes(context, attrs);
        }

        public StepperView(Android.Content.Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
            Init();
            SetAttributes(context, attrs);
        }

        void Init()
        {
            // Passing this as the root attaches the inflated children to this LinearLayout and
            // returns this view.
            View v = Inflate(Context, Resource.Layout.Panel_StepperView, this);
            Input = v.FindViewById<TextInputEditText>(Resource.Id.StepperViewInput);
            tvSuffix = v.FindViewById<TextView>(Resource.Id.StepperViewSuffix);
            underLine = v.FindViewById(Resource.Id.StepperViewUnderline);
            rlEdit = v.FindViewById<RelativeLayout>(Resource.Id.StepperViewEdit);
            btMinus = v.FindViewById<ImageButton>(Resource.Id.StepperViewMinus);
            btPlus = v.FindViewById<ImageButton>(Resource.Id.StepperViewPlus);

            // With new ids, several steppers on one screen don't share ids for these views; the
            // rules below place the suffix after and the underline below the new Input id. Minus,
            // plus and edit keep their layout ids, which OnClick switches on.
            Input.Id = View.GenerateViewId();
            tvSuffix.Id = View.GenerateViewId();
            underLine.Id = View.GenerateViewId();
            RelativeLayout.LayoutParams paramsSuffix = (RelativeLayout.LayoutParams)tvSuffix.LayoutParameters;
            paramsSuffix.AddRule(LayoutRules.EndOf, Input.Id);
            tvSuffix.LayoutParameters = paramsSuffix;
            RelativeLayout.LayoutParams paramsUnderline = (RelativeLayout.LayoutParams)underLine.LayoutParameters;
            paramsUnderline.AddRule(LayoutRules.Below, Input.Id);
            underLine.LayoutParameters = paramsUnderline;

            btMinus.SetOnClickListener(this);
            btPlus.SetOnClickListener(this);
            rlEdit.SetOnClickListener(this);

            Input.FocusChange += EtCantidad_FocusChange;
        }

        void SetAttributes(Android.Content.Context context, IAttributeSet attrs)
        {
            if (attrs != null)
            {
                // Shares the StepperView styleable; finally recycles the TypedArray whether or not
                // reading succeeds.
                TypedArray typedArray = context.Theme.ObtainStyledAttributes(attrs, Resource.Styleable.StepperView, 0, 0);
                try
                {
                    // When the attribute is absent, GetString returns null and the suffix label is
                    // left empty.
                    Suffix = typedArray.GetString(Resource.Styleable.StepperView_suffix);
                }
                finally
                {
                    typedArray.Recycle();
                }
            }
        }

        public string Suffix
        {
            get
            {
                return suffix;
            }
            set
            {
                suffix = value;
                if (this.tvSuffix != null)
                {
                    this.tvSuffix.Text = value;
                }
            }
        }

        /// <summary>
        /// Run with a null parameter and no CanExecute check; when unset, tapping the button only
        /// closes the keyboard.
        /// </summary>
        public ICommand MoreCommand { get; set; }

        public ICommand LessCommand { get; set; }

        void EtCantidad_FocusChange(object sender, FocusChangeEventArgs e)
        {
            ViewGroup.LayoutParams layoutParams = underLine.LayoutParameters;
            // The underline is 2 dp thick while focused and 1 dp otherwise; setting
            // LayoutParameters again makes the view lay out with the new height.
            layoutParams.Height = DimensionHelper.DipToPx(Context, e.HasFocus ? 2 : 1);
            this.underLine.LayoutParameters = layoutParams;
        }

        public void OnClick(View v)
        {
            switch (v.Id)
            {
                case Resource.Id.StepperViewMinus:
                    LessCommand?.Execute(null);
                    // Called after the command runs, with focus cleared from the input.
                    CloseSoftKeyboard(true);
                    break;
                case Resource.Id.StepperViewPlus:
                    MoreCommand?.Execute(null);
                    CloseSoftKeyboard(true);
                    break;
                case Resource.Id.StepperViewEdit:                    
                    // Tapping the edit area focuses the input when it isn't already focused, shows
                    // the keyboard and moves the caret to the end.
                    if (!Input.HasFocus)
                    {
                        Input.RequestFocus();
                    }

                    var imm = Context.GetSystemService(Context.InputMethodService) as Android.Views.InputMethods.InputMethodManager;
                    imm.ShowSoftInput(Input, Android.Views.InputMethods.ShowFlags.Implicit);
                    Input.SetSelection(Input.Text.Length);

                    break;
            }
        }

        void CloseSoftKeyboard(bool clearfocus = true)
        {
            // Only a Context implementing IKeyboardHandler can close the keyboard; for any other
            // Context the call does nothing.
            if (typeof(IKeyboardHandler).IsAssignableFrom(Context.GetType()))
            {
                ((IKeyboardHandler)Context).CloseSoftKeyboard(clearfocus);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Removing the listeners and the focus handler drops the child views' references
                // to this view.
                btMinus.SetOnClickListener(null);
                btPlus.SetOnClickListener(null);
                rlEdit.SetOnClickListener(null);
                Input.FocusChange -= EtCantidad_FocusChange;
            }
            base.Dispose(disposing);
        }
    }
}
