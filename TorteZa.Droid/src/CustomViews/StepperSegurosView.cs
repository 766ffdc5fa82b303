/*
 * Builds a stepper control from Panel_StepperSegurosView: a text input with a suffix label and
 * underline, between minus and plus buttons. Init finds the children, gives the input, suffix and
 * underline new ids and wires the click and focus listeners; the XML constructors then read the
 * suffix attribute. Minus and plus run LessCommand or MoreCommand and ask the hosting Context to
 * close the keyboard, and a click on the edit area focuses the input and opens the keyboard.
 * MvxStepperSegurosViewTextChangedTargetBinding reads and writes the text through Input.
 */
using System.Windows.Input;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Icu.Text;
using Android.Runtime;
using Android.Text;
using Android.Util;
using Android.Views;
using Android.Widget;
using Google.Android.Material.TextField;
using Java.Text;
using Java.Util;
using AndroidIO = Java.IO;

namespace TorteZa.Droid.CustomViews
{
    /// <summary>
    /// Registers this Java class name so layout XML can declare the view as
    /// es.talvotix.torteza.StepperSegurosView.
    /// </summary>
    [Register("es.talvotix.torteza.StepperSegurosView")]
    public class StepperSegurosView : LinearLayout, View.IOnClickListener
    {
        /// <summary>
        /// Public because the target binding sets its text and subscribes to its TextChanged and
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
        /// The code-only constructor skips SetAttributes, so Suffix stays unset until assigned.
        /// </summary>
        public StepperSegurosView(Android.Content.Context context) : base(context)
        {
            Init();
        }

        public StepperSegurosView(Android.Content.Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Init();
            SetAttributes(context, attrs);
        }

        public StepperSegurosView(Android.Content.Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
            Init();
            SetAttributes(context, attrs);
        }

        void Init()
        {
            // With this as the root, the layout's children are attached to this LinearLayout and
            // the returned view is this view itself.
            View v = Inflate(Context, Resource.Layout.Panel_StepperSegurosView, this);
            Input = v.FindViewById<TextInputEditText>(Resource.Id.StepperViewInput);
            tvSuffix = v.FindViewById<TextView>(Resource.Id.StepperViewSuffix);
            underLine = v.FindViewById(Resource.Id.StepperViewUnderline);
            rlEdit = v.FindViewById<RelativeLayout>(Resource.Id.StepperViewEdit);
            btMinus = v.FindViewById<ImageButton>(Resource.Id.StepperViewMinus);
            btPlus = v.FindViewById<ImageButton>(Resource.Id.StepperViewPlus);

            // New ids mean two steppers on one screen don't share ids for these views, and the
            // rules below tie the suffix and underline to the new Input id. Minus, plus and edit
            // keep their layout ids because OnClick tells them apart by those ids.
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
                // Reads the StepperView styleable for this view as well; finally recycles the
                // TypedArray even if reading fails.
                TypedArray typedArray = context.Theme.ObtainStyledAttributes(attrs, Resource.Styleable.StepperView, 0, 0);
                try
                {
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
        /// Both commands run with a null parameter and no CanExecute check; when a command is
        /// unset, the click still closes the keyboard.
        /// </summary>
        public ICommand MoreCommand { get; set; }

        public ICommand LessCommand { get; set; }

        void EtCantidad_FocusChange(object sender, FocusChangeEventArgs e)
        {
            ViewGroup.LayoutParams layoutParams = underLine.LayoutParameters;
            // 2 dp while the input has focus, 1 dp otherwise; assigning LayoutParameters back
            // makes the underline lay out again.
            layoutParams.Height = DimensionHelper.DipToPx(Context, e.HasFocus ? 2 : 1);
            this.underLine.LayoutParameters = layoutParams;
        }

        public void OnClick(View v)
        {
            switch (v.Id)
            {
                case Resource.Id.StepperViewMinus:
                    LessCommand?.Execute(null);
                    CloseSoftKeyboard(true);
                    break;
                case Resource.Id.StepperViewPlus:
                    MoreCommand?.Execute(null);
                    CloseSoftKeyboard(true);
                    break;
                case Resource.Id.StepperViewEdit:
                    // The edit area focuses the input if needed, opens the keyboard and puts the
                    // caret after the last character.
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
            // Closes the keyboard only when the hosting Context implements IKeyboardHandler;
            // otherwise nothing happens.
            if (typeof(IKeyboardHandler).IsAssignableFrom(Context.GetType()))
            {
                ((IKeyboardHandler)Context).CloseSoftKeyboard(clearfocus);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Clearing the listeners and the focus handler drops the child views' references
                // back to this view.
                btMinus.SetOnClickListener(null);
                btPlus.SetOnClickListener(null);
                rlEdit.SetOnClickListener(null);
                Input.FocusChange -= EtCantidad_FocusChange;
            }
            base.Dispose(disposing);
        }
    }
}
