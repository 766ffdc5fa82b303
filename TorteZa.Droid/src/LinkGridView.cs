/*
 * A link row inflated from link_grid_view, with an icon, a title and an optional second line.
 * Values come either from LinkView XML attributes, read once in InitView, or from the properties,
 * which write straight into the child views. String setters ignore null or empty input, so they
 * can replace text but never clear it. Resource failures are caught, so a bad icon leaves the
 * previous image in place.
 */
using System;
using System.Linq;
using System.Text;
using Android.Content;
using Android.Graphics.Drawables;
using Android.Text;
using Android.Util;
using Android.Views;
using Android.Widget;
using MvvmCross.Binding.BindingContext;
using MvvmCross.DroidX.RecyclerView;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using TorteZa.Core;

namespace TorteZa.Droid
{
    public class LinkGridView : RelativeLayout
    {
        private ImageView ivLinkIcon;
        private CustomTextView tvLinkTitle;
        private CustomTextView tvSecondLine;

        protected string _SecondLine;
        protected SpannableStringBuilder _SecondLineFormattedTex;

        protected string _LinkTitle;
        protected SpannableStringBuilder _LinkTitleFormattedTex;
        
        protected string _Icon;

        private bool _IsProductRelatedInfo;

        public string SecondLine
        {
            get { return _SecondLine; }
            // Also makes the second line visible; an empty value neither hides the line nor clears
            // its previous text.
            set
            {
                if (string.IsNullOrEmpty(value)) return;
                _SecondLine = value;
                tvSecondLine.Visibility = ViewStates.Visible;
                tvSecondLine.Text = _SecondLine;
            }
        }

        public SpannableStringBuilder SecondLineFormattedTex
        {
            get { return _SecondLineFormattedTex; }
            // Unlike SecondLine, this setter neither skips null nor changes visibility.
            set
            {
                _SecondLineFormattedTex = value;
                tvSecondLine.FormattedText = value;
            }
        }

        public string LinkTitle
        {
            get { return _LinkTitle; }
            set
            {
                if (string.IsNullOrEmpty(value)) return;
                _LinkTitle = value;
                tvLinkTitle.Text = LinkTitle;
            }
        }

        public SpannableStringBuilder LinkTitleFormattedTex
        {
            get { return _LinkTitleFormattedTex; }
            set
            {
                _LinkTitleFormattedTex = value;
                tvLinkTitle.FormattedText = value;
            }
        }

        public string IconName
        {
            get { return _Icon; }
            set
            {
                // Only a non-empty name changes the icon, and the drawable is looked up by name at
                // the moment of assignment.
                if (string.IsNullOrEmpty(value)) return;
                _Icon = value;
                SetIconDrawableFromResourceName(_Icon);
            }
        }

        public bool IsProductRelatedInfo
        {
            get { return _IsProductRelatedInfo; }
            set
            {
                _IsProductRelatedInfo = value;
                // Only true changes the views; setting false afterwards leaves the single-line,
                // ellipsized style in place.
                if (value)
                {
                    SetProductRelatedStyleToTextViews();
                }
            }
        }

        protected void SetIconDrawableFromResourceName(string resourceName)
        {
            try
            {
                // Drops the extension so a file name matches a drawable resource name; Replace
                // removes every occurrence, so "icon.png" becomes "icon".
                if (resourceName.Contains(".png"))
                {
                    resourceName = resourceName.Replace(".png", "");
                }
                // GetIdentifier returns 0 for an unknown name, and GetDrawable(0) then throws; the
                // catch absorbs it and the current icon stays.
                var resourceId = Context.Resources.GetIdentifier(resourceName, "drawable", Context.PackageName);
                var resourceDrwb = Context.Resources.GetDrawable(resourceId);
                ivLinkIcon.SetImageDrawable(resourceDrwb);
            }
            catch (Exception e)
            {
                var error = e.Message;
            }
        }

        /// <summary>
        /// Inflates the child views without reading any XML attributes.
        /// </summary>
        public LinkGridView(Context context) : base(context)
        {
            InitView();
        }

        public LinkGridView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            InitView(attrs);
        }

        public LinkGridView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
            InitView(attrs);
        }

        protected void InitView()
        {
            var view = Inflate(Context, Resource.Layout.link_grid_view, this);
            tvLinkTitle = view.FindViewById<CustomTextView>(Resource.Id.link_grid_desc_link_title);
            tvSecondLine = view.FindViewById<CustomTextView>(Resource.Id.link_grid_desc_link_second_line);
            ivLinkIcon = view.FindViewById<ImageView>(Resource.Id.link_grid_link_icon);
        }

        /// <summary>
        /// linkText goes straight into the title view, bypassing LinkTitle, so _LinkTitle stays
        /// null until the property is set.
        /// </summary>
        protected void InitView(IAttributeSet attrs)
        {
            InitView();
            var attributes = Context.ObtainStyledAttributes(attrs, Resource.Styleable.LinkView);
            try
            {
                var linkText = attributes.GetString(Resource.Styleable.LinkView_linkText);
                tvLinkTitle.Text = linkText;

                // When iconResource is absent, the icon from the inflated layout stays.
                var drawable = attributes.GetDrawable(Resource.Styleable.LinkView_iconResource);
                if (drawable != null)
                {
                    ivLinkIcon.SetImageDrawable(drawable);
                }

                var isProdRelatedInfo = attributes.GetBoolean(Resource.Styleable.LinkView_is_product_related_info,false);
                if (isProdRelatedInfo)
                {
                    SetProductRelatedStyleToTextViews();
                }
                    
            }
            catch (Exception e)
            {
                var error = e.Message;
            }
            finally
            {
                // The TypedArray is recycled even when reading an attribute throws.
                attributes.Recycle();
            }

            
        }

        /// <summary>
        /// The title truncates at its end and the second line at its start, so the second line
        /// keeps its last characters, for example showing a long path as "…/folder/file".
        /// </summary>
        private void SetProductRelatedStyleToTextViews()
        {
            tvLinkTitle.SetSingleLine(true);
            tvLinkTitle.Ellipsize = TextUtils.TruncateAt.End;
            tvSecondLine.SetSingleLine(true);
            tvSecondLine.Ellipsize = TextUtils.TruncateAt.Start;
        }
        /// <summary>
        /// Sets the icon by resource id; an invalid id makes GetDrawable throw, the exception is
        /// swallowed, and the previous image stays.
        /// </summary>
        public void SetIconDrawable(int resourceId)
        {
            try
            {
                var resourceDrwb = Context.Resources.GetDrawable(resourceId);
                ivLinkIcon.SetImageDrawable(resourceDrwb);
            }
            catch (Exception e)
            {
                var error = e.Message;
            }
        }

        
    }
}
