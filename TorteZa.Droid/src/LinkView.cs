/*
 * A row view with an optional icon, title, second line and badge, inflated from LinkLayout.
 * Code-built instances only inflate and look up the views. XML instances then read the LinkView
 * styleable attributes for title text, icon, arrow and the product-related single-line style. The
 * string setters ignore null or empty values and only ever make their view visible, so a second
 * line or badge, once shown through them, stays shown. The formatted-text setters write straight
 * to the view without that check.
 */
using System;
using Android.Content;
using Android.Content.Res;
using Android.Graphics.Drawables;
using Android.Text;
using Android.Util;
using Android.Views;
using Android.Widget;
using static TorteZa.Droid.Resource;

namespace TorteZa.Droid
{
    public class LinkView : RelativeLayout
    {
        private ImageView ivLinkIcon;
        private CustomTextView tvLinkTitle;
        private CustomTextView tvSecondLine;
        private TextView tvLinkBadge;
        private ImageView ivArrow;

        protected string _SecondLine;
        public string SecondLine
        {
            get
            {
                return _SecondLine;
            }
            set
            {
                // Null or empty input is ignored, so the old text and visibility stay; assigning
                // an empty string cannot clear the line.
                if (!string.IsNullOrEmpty(value))
                {
                    _SecondLine = value;
                    tvSecondLine.Visibility = ViewStates.Visible;
                    tvSecondLine.Text = _SecondLine;
                }
            }
        }

        protected SpannableStringBuilder _SecondLineFormattedTex;
        public SpannableStringBuilder SecondLineFormattedTex
        {
            get
            {
                return _SecondLineFormattedTex;
            }
            set
            {
                _SecondLineFormattedTex = value;
                // Unlike SecondLine, this does not touch Visibility, so the text shows only if the
                // layout or an earlier SecondLine write made the line visible.
                this.tvSecondLine.FormattedText = value;
            }
        }

        protected string _LinkTitle;
        public string LinkTitle
        {
            get
            {
                return _LinkTitle;
            }
            set
            {
                if (!string.IsNullOrEmpty(value))
                {
                    _LinkTitle = value;
                    // Reads back through the getter, which now returns the value just stored.
                    tvLinkTitle.Text = LinkTitle;
                }
            }
        }

        protected SpannableStringBuilder _LinkTitleFormattedTex;
        public SpannableStringBuilder LinkTitleFormattedTex
        {
            get
            {
                return _LinkTitleFormattedTex;
            }
            set
            {
                _LinkTitleFormattedTex = value;
                this.tvLinkTitle.FormattedText = value;
            }
        }

        protected string _Icon;
        public string IconName
        {
            get
            {
                return _Icon;
            }
            set
            {
                if (!string.IsNullOrEmpty(value))
                {
                    _Icon = value;
                    ivLinkIcon.Visibility = ViewStates.Visible;
                    // The name is resolved at run time against the app's drawable resources. A
                    // failed lookup is caught inside, leaving the icon view visible with its
                    // previous image.
                    SetIconDrawableFromResourceName(_Icon);
                }
            }
        }

        int _BadgeCount;
        public int BadgeCount
        {
            get
            {
                return _BadgeCount;
            }
            set
            {
                _BadgeCount = value;
                // A count of zero or less stores the value but leaves the badge as it was, so a
                // badge already shown keeps its old number.
                if (_BadgeCount > 0)
                {
                    tvLinkBadge.Visibility = ViewStates.Visible;
                    tvLinkBadge.Text = _BadgeCount.ToString();
                }
            }
        }

        private bool _IsProductRelatedInfo;        
        public bool IsProductRelatedInfo
        {
            get
            {
                return _IsProductRelatedInfo;
            }
            set
            {
                _IsProductRelatedInfo = value;
                // Setting false stores the flag but does not undo the single-line style.
                if (value == true)
                {
                    SetProductRelatedStyleToTextViews();
                }
            }
        }

        protected void SetIconDrawableFromResourceName(string resourceName)
        {
            try
            {
                // A name like icon.png becomes icon, because drawable names have no extension.
                // GetIdentifier returns 0 for an unknown name, GetDrawable then throws, and the
                // catch absorbs it.
                if (resourceName.Contains(".png"))
                {
                    resourceName = resourceName.Replace(".png", "");
                }
                int resID = this.Context.Resources.GetIdentifier(resourceName, "drawable", this.Context.PackageName);
                Drawable d = this.Context.Resources.GetDrawable(resID);
                this.ivLinkIcon.SetImageDrawable(d);
            }
            catch (Exception e)
            {
                string msg = e.Message;
            }
        }

        public LinkView(Context context) : base(context)
        {
            InitView();
        }

        public LinkView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            InitView(attrs);
        }

        public LinkView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
            InitView(attrs);
        }

        protected void InitView()
        {
            var view = View.Inflate(Context, TorteZa.Droid.Resource.Layout.LinkLayout, this);
            tvLinkTitle = view.FindViewById<CustomTextView>(Resource.Id.tvLinkText);
            tvSecondLine = view.FindViewById<CustomTextView>(Resource.Id.tvSecondLine);
            ivLinkIcon = view.FindViewById<ImageView>(Resource.Id.ivLinkIcon);
            tvLinkBadge = view.FindViewById<TextView>(Resource.Id.tvLinkBadge);
        }

        protected void InitView(IAttributeSet attrs)
        {
            // The views must exist before the attributes are applied to them.
            InitView();       

            TypedArray typedArray = Context.ObtainStyledAttributes(attrs, Resource.Styleable.LinkView);
            try
            {
                // Attributes are read by styleable position: 0 is the title text, 1 the icon, 3
                // the product-related flag and 4 the arrow flag.
                string linkText = typedArray.GetString(0);                
                    tvLinkTitle.Text = linkText;                                    
                tvLinkTitle.SetTextColor(Resources.GetColor(Resource.Color.defaultTextColor));
                // Text colour and font are applied only on the XML path; code-built rows keep the
                // layout's own.
                CustomViewHelper.SetCustomTextFont(this.tvLinkTitle,  Context, "fonts/Talvotix-Regular");
                var drawable = typedArray.GetDrawable(1);
                if (drawable != null)
                {
                    ivLinkIcon.Visibility = ViewStates.Visible;
                    ivLinkIcon.SetImageDrawable(drawable);
                }
                var showArrow = typedArray.GetBoolean(4, false);
                if (showArrow)
                {
                    ivArrow.Visibility = ViewStates.Visible;
                }              

                var isProductRelatedInfo = typedArray.GetBoolean(3, false);
                if (isProductRelatedInfo)
                {
                    SetProductRelatedStyleToTextViews();
                }
            }
            catch (Exception ex)
            {
                string msg = ex.Message;
            }
            finally
            {
                // Recycle runs whatever happened in the try, returning the TypedArray to the
                // framework.
                typedArray.Recycle();
            }
        }

        private void SetProductRelatedStyleToTextViews()
        {            
            this.tvLinkTitle.SetSingleLine(true);
            this.tvLinkTitle.Ellipsize = TextUtils.TruncateAt.End;
            this.tvSecondLine.SetSingleLine(true);
            // The title is cut at its end while the second line is cut at its start, so the tail
            // of a long second line stays visible.
            this.tvSecondLine.Ellipsize = TextUtils.TruncateAt.Start;
        }

        public void SetIconDrawable(int resourceId)
        {
            try
            {
                // Resource id 0 hides the icon and drops its drawable instead of going through the
                // lookup.
                if (resourceId == 0)
                {                    
                    this.ivLinkIcon.Visibility = ViewStates.Gone;
                    this.ivLinkIcon.SetImageDrawable(null);
                    return;
                }
                Drawable arrowIcon = this.Context.Resources.GetDrawable(resourceId);                
                this.ivLinkIcon.Visibility = ViewStates.Visible; 
                this.ivLinkIcon.SetImageDrawable(arrowIcon);
            }
            catch (Exception e)
            {
                string msg = e.Message;
            }
        }
    }
}
