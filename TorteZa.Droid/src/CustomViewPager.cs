using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;

using AndroidX.Fragment.App;
using AndroidX.ViewPager.Widget;

using static AndroidX.ViewPager.Widget.ViewPager;

namespace TorteZa.Droid
{
    //En un ViewPager normal, el usuario puede deslizarse entre los diferentes fragmentos de la aplicación. Sin embargo, en algunos casos, puede que sea conveniente deshabilitar manualmente el desplazamiento del usuario. Ésta es la razón de existir de ésta clase.
    public class CustomViewPager : AndroidX.ViewPager.Widget.ViewPager
    {
        #region Properties

        public CustomViewPager(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        /// <summary>
        /// Defaults to true, so the pager swipes normally until this is turned off.
        /// </summary>
        public bool SwipeEnabled { get; set; } = true;


        public override bool OnTouchEvent(MotionEvent e)
        {
            // Both handling and interception are gated. With swiping off the pager neither
            // consumes nor intercepts touches, so child views still receive them.
            return SwipeEnabled && base.OnTouchEvent(e);
        }

        public override bool OnInterceptTouchEvent(MotionEvent ev)
        {
            return SwipeEnabled && base.OnInterceptTouchEvent(ev);
        }


        public int SelectedIndex
        {
            get
            {
                return CurrentItem;
            }

            set
            {
                // Setting an index scrolls to that page with animation.
                SetCurrentItem(value, true);
            }
        }
        #endregion Properties
    }
}
