/*
 * A FlexboxLayout that removes all of its child views whenever NombreIcono is assigned, while
 * NumIcons is only stored. Every constructor goes through Initialize, which fetches the system
 * LayoutInflater.
 */
using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Views;
using Android.Widget;
using System.Collections.Generic;
using Com.Google.Android.Flexbox;
using TorteZa.Core;

namespace TorteZa.Droid
{
    public class ImagesFlexHorizontalLayout : FlexboxLayout
    {
        private LayoutInflater mInflater;

        private IList<int?> numIcons;
        /// <summary>
        /// Assigning this list does not redraw; only NombreIcono triggers DrawTags.
        /// </summary>
        public IList<int?> NumIcons
        {
            get { return numIcons; }
            set { numIcons = value; }
        }

        private IList<string> nombreIcono;
        public IList<string> NombreIcono
        {
            get { return nombreIcono; }
            set
            {
                nombreIcono = value;
                DrawTags();
            }
        }

        public ImagesFlexHorizontalLayout(Context context) : base(context)
        {
            Initialize(context, null, 0);
        }
        public ImagesFlexHorizontalLayout(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
            Initialize(context, attrs, 0);
        }
        public ImagesFlexHorizontalLayout(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
            Initialize(context, attrs, defStyle);
        }

        private void Initialize(Context ctx, IAttributeSet attrs, int defStyle)
        {
            mInflater = (LayoutInflater)ctx.GetSystemService(Context.LayoutInflaterService);
        }

        private void DrawTags()
        {
            // Runs on every NombreIcono assignment, null included, and leaves the layout empty.
            RemoveAllViews();
        }
    }
}
