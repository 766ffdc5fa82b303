/*
 * A CustomTextView used as a button whose background shows one of three drawables: pressed,
 * enabled or disabled. Setting Enabled or Pressed swaps the background, and releasing the press
 * restores the drawable that matches the current Enabled value.
 */
using Android.Content;
using Android.Util;

namespace TorteZa.Droid
{
	public class BotonOperarView : CustomTextView
	{
		public BotonOperarView(Context context) : base(context)
		{
			InitializeDefaultState();
		}

		public BotonOperarView(Context context, IAttributeSet attrs) : base(context, attrs)
		{
			InitializeDefaultState();
		}

		public BotonOperarView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
		{
			InitializeDefaultState();
		}

		void InitializeDefaultState()
		{
			// Reassigning the current values runs them through the setters below, so the correct
			// background is in place from construction.
			Enabled = Enabled;
			Pressed = Pressed;
		}
		public override bool Enabled
		{
			get
			{
				return base.Enabled;
			}
			set
			{
				base.Enabled = value;
				SetBackgroundEnabled(value);
			}
		}

		void SetBackgroundEnabled(bool value)
		{
			if (value == true)
			{
				SetBackgroundResource(Resource.Drawable.btn_operar);
			}
			else
			{
				SetBackgroundResource(Resource.Drawable.btn_operar_disabled);
			}

		}
		public override bool Pressed
		{
			get
			{
				return base.Pressed;
			}
			set
			{
				base.Pressed = value;
				if (value == true)
				{
					SetBackgroundResource(Resource.Drawable.btn_operar_pressed);
				}
				else
				{
					
					SetBackgroundEnabled(Enabled);
					
				}
			}
		}
	}
}
