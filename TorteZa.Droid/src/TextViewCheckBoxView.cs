/*
 * Compound Android view that inflates a layout holding a check box and a custom text view into
 * itself, then exposes the text and checked state through two properties. XML construction also
 * reads a styleable set for a text appearance and whether the check box takes clicks. Each
 * property keeps its own copy of the value and pushes it to the child view when set.
 */
using System;

using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace TorteZa.Droid
{
	public class TextViewCheckBoxView : LinearLayout
	{
		CheckBox cbCheckBox;
		CustomTextView tvText;

        protected string _LinkText;
        protected bool _Checked;

		/// <summary>
		/// Code-only construction skips attribute reading, so no text appearance or clickable value
		/// is applied.
		/// </summary>
		public TextViewCheckBoxView(Context context)
			: base(context)
		{
            Initialize();
		}
        public TextViewCheckBoxView(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
            Initialize(attrs);
        }
        public TextViewCheckBoxView(Context context, IAttributeSet attrs, int defStyle)
            : base(context, attrs, defStyle)
        {
            Initialize(attrs);
        }

        void Initialize()
        {
            View root = Android.Views.View.Inflate(this.Context, Resource.Layout.text_view_check_box, this);
            cbCheckBox = root.FindViewById<CheckBox>(Resource.Id.cbCheckBox);
            tvText = root.FindViewById<CustomTextView>(Resource.Id.tvText);
        }
        protected void Initialize(IAttributeSet attrs)
        {
            Initialize();
            // The obtained array must be recycled; the finally block does so even when reading
            // throws, and any exception is swallowed so the view still builds.
            Android.Content.Res.TypedArray attrsStyleable = this.Context.ObtainStyledAttributes(attrs,Resource.Styleable.TextViewCheckbox);
            try
            {
                var customCappearanceStyle = attrsStyleable.GetResourceId(Resource.Styleable.TextViewCheckbox_customTextAppearance, 0);
                // Zero is the GetResourceId default and means no appearance was given, so the text
                // keeps its layout style.
                if(customCappearanceStyle != 0)
                    tvText.SetTextAppearance(customCappearanceStyle);
                // Defaults to false, so without the attribute the check box is set not clickable.
                var clickable = attrsStyleable.GetBoolean(Resource.Styleable.TextViewCheckbox_checkboxClickable, false);
                (cbCheckBox as View).Clickable = clickable;
            }
            catch(Exception)
            {
            }
            finally
            {
                attrsStyleable.Recycle();
            }
        }
       
        public String LinkText
        {
            get
            {
                return _LinkText;
            }
            set
            {
                // Null or empty values are ignored, leaving the previous text in place.
                if (string.IsNullOrEmpty(value))
                    return;

                this._LinkText = value;
                this.tvText.Text = this.LinkText;
            }
        }

        public bool Checked
        {
            get
            {
                // Returns the last value set through this property; the check box's own state is
                // not read back.
                return _Checked;
            }
            set
            {
                _Checked = value;
                cbCheckBox.Checked = Checked;
            }
        }

    }
}
