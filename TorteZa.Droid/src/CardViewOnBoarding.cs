/*
 * A card container that inflates layout_card_onboarding into itself and then inflates a second
 * layout, named by the innerLayout XML attribute, into the card's childrenView frame. Initialize
 * does these steps in order because the frame must exist before the content can be added to it.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;
using _Microsoft.Android.Resource.Designer;

namespace TorteZa.Droid
{
    public class CardViewOnBoarding : RelativeLayout
    {
        private FrameLayout childrenContainer;
        private View innerView;
        private Context mContext;

        public CardViewOnBoarding(Context context) : base(context)
        {
            Initialize(context);
        }

        public CardViewOnBoarding(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Initialize(context, attrs);
        }

        public CardViewOnBoarding(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
            Initialize(context, attrs);
        }

        void Initialize(Context context, IAttributeSet attrs = null)
        {
            mContext = context;
            innerView = Inflate(context, ResourceConstant.Layout.layout_card_onboarding, this);
            childrenContainer = innerView.FindViewById<FrameLayout>(Resource.Id.childrenView);

            // Reads the CardViewOnBoarding styleable attributes from the XML attributes passed in;
            // the single-argument constructor passes null here.
            var styledAttributes = context.ObtainStyledAttributes(attrs, Resource.Styleable.CardViewOnBoarding);
            var innerLayoutId = styledAttributes.GetResourceId(Resource.Styleable.CardViewOnBoarding_innerLayout, -1);
            // The -1 default means innerLayout was not set, and construction then fails with an
            // exception.
            if(innerLayoutId == -1)
 throw new Exception("innerLayoutId cannot be null!");
            // Inflated with a null root, so the content is not attached anywhere until AddView
            // puts it in the frame.
            var content = Inflate(context, innerLayoutId, null);
            childrenContainer.AddView(content);
        }
    }
}
