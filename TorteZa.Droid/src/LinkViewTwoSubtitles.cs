/*
 * A three-line link row with an icon, title, second and third line and a badge, inflated from
 * LinkLayoutTwoSubtitles. It shares the LinkView styleable attributes and reads the title, icon
 * and product-related flag from them on the XML path. The string setters ignore null or empty
 * input and reveal their line, while the formatted-text setters write straight through. The
 * product-related style makes all three text lines single-line with an end ellipsis.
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
    public class LinkViewTwoSubtitles : RelativeLayout
    {
        private ImageView ivLinkIcon;
        private CustomTextView tvLinkTitle;
        private CustomTextView tvSecondLine;
        private CustomTextView tvThirdLine;
        private TextView tvLinkBadge;

        protected string _SecondLine;
        public string SecondLine
        {
            get
            {
                return _SecondLine;
            }
            set
            {
                // Null or empty input is ignored entirely, so it cannot clear or hide a line
                // already shown.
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
                this._SecondLineFormattedTex = value;
                // Skips the visibility change SecondLine makes, so the text appears only if the
                // line is already visible.
                this.tvSecondLine.FormattedText = value;
            }
        }

        protected string _ThirdLine;
        public string ThirdLine
        {
            get
            {
                return _ThirdLine;
            }
            set
            {
                // Same rule as SecondLine: only a non-empty value is stored, shown and made
                // visible.
                if (!string.IsNullOrEmpty(value))
                {
                    _ThirdLine = value;
                    tvThirdLine.Visibility = ViewStates.Visible;
                    tvThirdLine.Text = _ThirdLine;
                }
            }
        }

        protected SpannableStringBuilder _ThirdLineFormattedTex;
        public SpannableStringBuilder ThirdLineFormattedTex
        {
            get
            {
                return _ThirdLineFormattedTex;
            }
            set
            {
                _ThirdLineFormattedTex = value;
                // _ThirdLine is left as it was, so the ThirdLine getter does not reflect formatted
                // text set here.
                this.tvThirdLine.FormattedText = value;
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
                    // Reads back through the getter, which returns the value just stored.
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
                    // Unlike LinkView, this setter does not make the icon visible, so the new
                    // image shows only if the layout already shows the icon view.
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
                // A count of 0 or less leaves the badge untouched, including any number shown
                // before.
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
                // Only true applies the style; setting false later does not revert it.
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
                // Strips .png so the name matches a drawable resource name. An unknown name gives
                // id 0, and the exception that follows is absorbed, leaving the old image.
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

        public LinkViewTwoSubtitles(Context context) : base(context)
        {
            // Code-built rows skip all attribute handling, so the title starts with the layout's
            // own text.
            InitView();
        }

        public LinkViewTwoSubtitles(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            InitView(attrs);
        }

        public LinkViewTwoSubtitles(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
            InitView(attrs);
        }

        protected void InitView()
        {
            var view = View.Inflate(Context, TorteZa.Droid.Resource.Layout.LinkLayoutTwoSubtitles, this);
            tvLinkTitle = view.FindViewById<CustomTextView>(Resource.Id.tvLinkText);
            tvSecondLine = view.FindViewById<CustomTextView>(Resource.Id.tvSecondLine);
            tvThirdLine = view.FindViewById<CustomTextView>(Resource.Id.tvThirdLine);
            ivLinkIcon = view.FindViewById<ImageView>(Resource.Id.ivLinkIcon);
            tvLinkBadge = view.FindViewById<TextView>(Resource.Id.tvLinkBadge);        
        }

        protected void InitView(IAttributeSet attrs)
        {            
            // The views must exist before the attributes are applied to them.
            InitView();

            // Reuses the LinkView styleable set, so this view's XML attributes are the ones
            // declared for LinkView.
            TypedArray typedArray = Context.ObtainStyledAttributes(attrs, Resource.Styleable.LinkView);
            try
            {
                // Position 0 is the title and 1 the icon; a null drawable keeps the layout's
                // image. Position 3 is the product-related flag.
                string linkText = typedArray.GetString(0);              
                tvLinkTitle.Text = linkText;
                var drawable = typedArray.GetDrawable(1);
                if (drawable != null)
                {
                    ivLinkIcon.SetImageDrawable(drawable);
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
                // Recycled even when reading an attribute threw.
                typedArray.Recycle();
            }
        }

        private void SetProductRelatedStyleToTextViews()
        {            
            this.tvLinkTitle.SetSingleLine(true);
            this.tvLinkTitle.Ellipsize = TextUtils.TruncateAt.End;
            this.tvSecondLine.SetSingleLine(true);
            this.tvSecondLine.Ellipsize = TextUtils.TruncateAt.End;
            this.tvThirdLine.SetSingleLine(true);
            // Unlike LinkView, all three lines are cut at the end.
            this.tvThirdLine.Ellipsize = TextUtils.TruncateAt.End;
        }

        public void SetIconDrawable(int resourceId)
        {
            try
            {
                // There is no 0 check here, unlike LinkView: id 0 makes GetDrawable throw, the
                // catch absorbs it, and the previous icon stays.
                Drawable arrowIcon = this.Context.Resources.GetDrawable(resourceId);
                this.ivLinkIcon.SetImageDrawable(arrowIcon);
            }
            catch (Exception e)
            {
                string msg = e.Message;
            }
        }
    }
}
