/*
 * An ImageView whose image follows its enabled state, showing either the enabled or the disabled
 * operar icon, and whose background shows a pressed drawable while pressed. The overridden setters
 * do this work, so every change to Enabled or Pressed updates the drawables.
 */
using Android.Content;
using Android.Util;
using Android.Widget;

namespace TorteZa.Droid
{
	public class BotonOperarImageView : ImageView
	{
		public BotonOperarImageView(Context context) : base(context)
		{
			InitializeDefaultState();
		}

		public BotonOperarImageView(Context context, IAttributeSet attrs) : base(context, attrs)
		{
			InitializeDefaultState();
		}

		public BotonOperarImageView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
		{
			InitializeDefaultState();
		}

		void InitializeDefaultState()
		{
			// Reassigning the current values runs them through the overridden setters, which sets
			// the starting image and background as soon as the view is built.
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
			// True selects the normal icon and false the disabled one; only the image changes, not
			// the background.
			if (value == true)
			{
				SetImageResource(Resource.Drawable.ico_operar_btn);

			}
			else
			{
				SetImageResource(Resource.Drawable.ico_operar_btn_disabled);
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
				// Releasing the press removes the containerPressed background set here and
				// resets the image via SetBackgroundEnabled.
				if (value == true)
				{
					SetBackgroundResource(Resource.Drawable.containerPressed);
				}
				else
				{
					SetBackgroundResource(0);
					SetBackgroundEnabled(Enabled);
				}
			}
		}
	}
}
