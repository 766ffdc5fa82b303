/*
 * A ranking bubble that shows one ranking item's amount on one of five circle backgrounds, chosen
 * by index. The main constructor stores the item, the index and an optional command, and picks a
 * text size from the bubble size before Initialize inflates the layout. Initialize fills the
 * amount, sets the background and, when a command exists, runs it with the item on each click.
 */
using System.Collections.Generic;
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using TorteZa.Core;
using TorteZa.Core.ViewModels;
using MvvmCross.Commands;
using Serilog;

namespace TorteZa.Droid
{
    public class FinanzasRankingBubbleView : LinearLayout
    {
        private CustomTextView tvComercio;
        private CustomTextView tvAmount;
        LinearLayout llFinanzasBubble;
        ChartRankingPfm item;
        int backgroundIndex;
        Context mContext;
        IMvxCommand CommandToExecute;
        float _textSize;

        private List<int> backgrounds = new List<int>()
        {
            Resource.Drawable.circulo1,
            Resource.Drawable.circulo2,
            Resource.Drawable.circulo3,
            Resource.Drawable.circulo4,
            Resource.Drawable.circulo5
        };

        public FinanzasRankingBubbleView(Context context, ChartRankingPfm _item, int _backgroundIndex, double size, IMvxCommand seleccionCommand = null) : base(context)
        {
            mContext = context;
            item = _item;
            backgroundIndex = _backgroundIndex;
            CommandToExecute = seleccionCommand;
            // Text size steps by bubble size: 150 or less gives 10sp, up to 300 gives 13sp, and
            // above 300 gives 15sp. For example, a size of 200 gives 13sp.
            if (size <= 300)
            {
                if (size <= 150)
                {
                    _textSize = 10f;
                }
                else
                {
                    _textSize = 13f;
                }
            }
            else
            {
                _textSize = 15f;
            }
            Initialize(context, null);
        }

        public FinanzasRankingBubbleView(Context context, IAttributeSet attrs) :
            base(context, attrs)
        {
            // item is null on the XML paths, so Initialize leaves the amount empty.
            Initialize(context, null);
        }

        public FinanzasRankingBubbleView(Context context, IAttributeSet attrs, int defStyleAttr) :
            base(context, attrs, defStyleAttr)
        {
            Initialize(context, attrs);
        }

        public FinanzasRankingBubbleView(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) :
            base(context, attrs, defStyleAttr, defStyleRes)
        {
            Initialize(context, attrs);
        }

        void Initialize(Context context, IAttributeSet attrs)
        {
            
            var view = View.Inflate(context, Resource.Layout.FinanzasRankingBubbleView, this);

            tvAmount = view.FindViewById<CustomTextView>(Resource.Id.tvAmount);

            llFinanzasBubble = view.FindViewById<LinearLayout>(Resource.Id.llFinanzasBubble);

            
            if (item != null)
            {
                // ImporteDiscretoVisible selects the discreet amount text instead of the full
                // total string.
                tvAmount.Text = item.ImporteDiscretoVisible ? item.ImporteDiscreto : item.TotalString;
                tvAmount.SetTextSize(Android.Util.ComplexUnitType.Sp, _textSize);
            }
            // Runs even without an item. On the XML paths backgroundIndex is still 0, so they get
            // the first circle.
            llFinanzasBubble.SetBackgroundResource(GetResourceIdForBg(backgroundIndex));

            if (CommandToExecute != null)
            {
                // The handler goes on the inflated view, which with this as root is the bubble
                // itself.
                view.Click += (sender, e) =>
                {
                    CommandToExecute.Execute(item);
                };
            }
        }

        int GetResourceIdForBg(int backgroundIndex)
        {
            // backgroundIndex must be 0 to 4; the list indexer throws ArgumentOutOfRangeException
            // for anything else.
            return backgrounds[backgroundIndex];
        }

        
    }
}
