/*
 * Extends EditText with the app font, an optional show/hide password icon, decimal comma handling,
 * a disabled background, a length cap and a switch that blocks pasting. The attribute-based
 * constructors set the font and then call InitCustomEditText. That method reads the
 * HasShowPassword styleable; for fields already using PasswordTransformationMethod, it loads two
 * icons and installs a touch listener that toggles ForcePasswordVisible when the right icon is
 * tapped. Decimal fields have '.' mapped to ',' both in OnKeyDown and in a KeyPress handler.
 * PermitePegar is checked on every touch and context menu action.
 */
using Android.App;
using Android.Runtime;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Text.Method;
using Android.Util;
using Android.Views;
using Android.Widget;
using TorteZa.Core.Services;
using MvvmCross;
using static Android.Views.ViewTreeObserver;
using Android.Content.Res;
using Microsoft.Extensions.Logging;
using static Android.Views.View;
using TorteZa.Droid.Views.Main.Common;
using Android.Text;
using System;

namespace TorteZa.Droid.CustomViews
{
    public class CustomEditText : EditText
    {
        private Drawable PasswordShowDrawable;
        private Drawable PasswordHideDrawable;
        private bool _forcePasswordVisible;
        private bool _isEnabled;
        private bool _permitePegar = true;
        
        /// <summary>
        /// This constructor only sets the font. InitCustomEditText is not run, so no password icon
        /// or decimal handling is set up.
        /// </summary>
        public CustomEditText(Context context) : base(context) 
        {
            CustomViewHelper.SetCustomTextFont(this, context);
        }

        public CustomEditText(Context context, IAttributeSet attrs) : base(context, attrs) 
        {
            CustomViewHelper.SetCustomTextFont(this, context, attrs);
            InitCustomEditText(context, attrs);
        }

        public CustomEditText(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
            CustomViewHelper.SetCustomTextFont(this, context, attrs);
            InitCustomEditText(context, attrs);
        }

        /// <summary>
        /// Enter clears focus and then still goes on to the base handler. The NumpadDot remap
        /// applies only when InputType equals NumberFlagDecimal exactly; fields that combine it
        /// with other flags rely on the KeyPress handler instead.
        /// </summary>
        public override bool OnKeyDown(Keycode keyCode, KeyEvent e)
        {
            // Quitar el foco al pulsar el botón 'Intro' del teclado
            if (keyCode == Keycode.Enter)
                ClearFocus();

            // Pulsar '.' del teclado numérico como si se pulsara ',', ya que se utiliza la coma decimal.
            if (InputType == InputTypes.NumberFlagDecimal && keyCode == Keycode.NumpadDot)
                return base.OnKeyDown(Keycode.NumpadComma, e);

            return base.OnKeyDown(keyCode, e);
        }

        /// <summary>
        /// Password setup runs only when the styleable flag is true and the current
        /// TransformationMethod is exactly PasswordTransformationMethod. The input type from XML
        /// must therefore already make this a password field.
        /// </summary>
        private void InitCustomEditText(Context context, IAttributeSet attrs)
        {
            // Password
            if (context.ObtainStyledAttributes(attrs, Resource.Styleable.CustomEditText).GetBoolean(Resource.Styleable.CustomEditText_HasShowPassword, false)
                && TransformationMethod?.GetType() == typeof(PasswordTransformationMethod))
            {
                InitializePasswordDrawable();
                InitializePasswordClickableArea();

                // Starts in the state where the show icon is shown and the password
                // transformation is applied.
                ForcePasswordVisible = false;
            }

            // Status
            if (!Enabled)
                SetBackgroundDrawable(Resources.GetDrawable(Resource.Drawable.input_disabled));

            // Decimal number keyboard
            if (InputType.HasFlag(InputTypes.NumberFlagDecimal))
                KeyPress += CustomEditText_KeyPress;
        }

        /// <summary>
        /// Attached for any field whose InputType has the decimal flag. It rewrites every '.' in
        /// the whole text to ',' and puts the cursor at the end of the new text. Handled stays
        /// false so the key still gets its default handling.
        /// </summary>
        private void CustomEditText_KeyPress(object sender, KeyEventArgs e)
        {
            e.Handled = false;
            this.Text = this.Text?.Replace(".", ",");
            if (Text != null)
                SetSelection(Text.Length);
        }
        
        /// <summary>
        /// Removes the handler added in InitCustomEditText; removing a handler that was never added
        /// does nothing.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if(disposing)
                KeyPress -= CustomEditText_KeyPress;

            base.Dispose(disposing);
        }

        private void InitializePasswordDrawable()
        {
            PasswordShowDrawable = Resources.GetDrawable(Resource.Drawable.icon_ver);
            PasswordHideDrawable = Resources.GetDrawable(Resource.Drawable.ic_ver_password);
        }
        
        private void InitializePasswordClickableArea()
        {
            var drawableRightRegionListener = new DrawableRightRegionClickListener();
            SetOnTouchListener(drawableRightRegionListener);
        }
      
        /// <summary>
        /// Swaps only the right compound drawable (index 2) and keeps the others. True gives
        /// SingleLineTransformationMethod with the hide icon; false gives
        /// PasswordTransformationMethod with the show icon.
        /// </summary>
        public bool ForcePasswordVisible
        {
            get => _forcePasswordVisible;

            set
            {
                var compoundDrawables = GetCompoundDrawables();
                
                if (value)
                {
                    SetCompoundDrawablesWithIntrinsicBounds(compoundDrawables[0], compoundDrawables[1],
                    PasswordHideDrawable, compoundDrawables[3]);
                    // SingleLineTransformationMethod shows the plain characters and keeps the
                    // field on one line.
                    TransformationMethod = new SingleLineTransformationMethod();
                }
                else
                {
                    SetCompoundDrawablesWithIntrinsicBounds(compoundDrawables[0], compoundDrawables[1],
                    PasswordShowDrawable, compoundDrawables[3]);
                    TransformationMethod = new PasswordTransformationMethod();
                }
                
                _forcePasswordVisible = value;
            }
        }
        
        /// <summary>
        /// The getter returns the Max of the first InputFilterLengthFilter found, or -1 when there
        /// is none. The setter replaces all current filters with one length filter, so any other
        /// filter on the field is dropped.
        /// </summary>
        public int MaxLength
        {
            get
            {              
                foreach (IInputFilter filter in GetFilters()) 
                {
                    var lengthFilter = filter as InputFilterLengthFilter;
                    if (lengthFilter != null) 
                        return lengthFilter.Max;
                }

                return -1;
            }
            set
            {
                IInputFilter[] FilterArray = new IInputFilter[1];
                FilterArray[0] = new InputFilterLengthFilter(value);
                SetFilters(FilterArray);
            }
        }

        /// <summary>
        /// Setting false applies the input_disabled background before disabling the field. The
        /// getter returns the last value set here, which is false until the first set.
        /// </summary>
        public bool IsEnabled
        {
            get => _isEnabled;

            set
            {
                // Status
                if (!value)
                    SetBackgroundDrawable(Resources.GetDrawable(Resource.Drawable.input_disabled));

                Enabled = value;
                _isEnabled = value;
            }
        }
        
        /// <summary>
        /// Determina si se permite pegar contenido en este control.
        /// </summary>
        public bool PermitePegar
        {
            get => _permitePegar;

            set => _permitePegar = value;
        }

        /// <summary>
        /// Returning false for Paste drops the action without calling the base, so nothing is
        /// pasted while PermitePegar is false. Other items are handled as usual.
        /// </summary>
        public override bool OnTextContextMenuItem(int id)
        {
            if (!_permitePegar && id == Android.Resource.Id.Paste)
                return false;

            return base.OnTextContextMenuItem(id);
        }

        /// <summary>
        /// While pasting is blocked, each touch turns off long click and text selection before the
        /// base handles it. This keeps the selection menu that offers Paste from opening.
        /// </summary>
        public override bool OnTouchEvent(MotionEvent e)
        {
            if (!_permitePegar)
            {
                LongClickable = false;
                SetTextIsSelectable(false);
            }

            return base.OnTouchEvent(e);
        }

        /// <summary>
        /// Installed as the touch listener only on password fields set up by InitCustomEditText.
        /// </summary>
        private class DrawableRightRegionClickListener : Java.Lang.Object, IOnTouchListener
        {
            /// <summary>
            /// Extra hit margin in raw pixels, added on top of the 18 dp padding.
            /// </summary>
            private const int CLICK_SAFE_ZONE = 20;

            /// <summary>
            /// Toggles visibility when a finger lifts within the right-icon width plus 18 dp plus
            /// 20 px of the view's right edge. The touch X is relative to the view itself.
            /// </summary>
            public bool OnTouch(View v, MotionEvent e)
            {
                var editText = (CustomEditText)v;

                // Example: a field 1000 px wide with a 60 px icon on a density-3 screen (18 dp =
                // 54 px) toggles for a lift at x >= 1000 - 60 - 54 - 20 = 866. Returning true
                // consumes that touch; every other event returns false so normal touch handling
                // continues.
                if (e.Action == MotionEventActions.Up
                    && e.GetX() >= editText.Width
                    - editText.GetCompoundDrawables()[2].Bounds.Width()
                    - DimensionHelper.DipToPx(v.Context, 18)
                    - CLICK_SAFE_ZONE)
                {
                    editText.ForcePasswordVisible = !editText.ForcePasswordVisible;
                    return true;
                }
                return false;
            }
        }
    }
}
