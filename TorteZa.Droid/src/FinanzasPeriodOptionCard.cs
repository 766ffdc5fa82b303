/*
 * A tappable period option card that inflates the FinanzasPeriodOption layout into itself and
 * switches between a highlighted and a plain look on each tap. The state lives in _isHighlighted.
 * Every write to IsHighlighted repaints the frame, text colour, check mark and icon through
 * SetHighlightState. The two icon resource ids must be set before Initialize runs, because
 * Initialize already forces the plain state and paints the unselected icon when one is given.
 */
using System;
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using TorteZa.Core.Models;


namespace TorteZa.Droid
{
    public class FinanzasPeriodOptionCard : LinearLayout, View.IOnClickListener
    {
        ImageView ivFinanzasCard;
        CustomTextView tvFinanzasCard;
        ImageView ivSeleccionado;
        RelativeLayout rlFondoMarco;

        private int _resSelected;
        private int _resUnselected;

        /// <summary>
        /// Both icon ids are stored before Initialize, so the IsHighlighted = false write inside it
        /// can already show the unselected icon. An id of 0 means no icon swap.
        /// </summary>
        public FinanzasPeriodOptionCard(Context context, int resUnselected, int resSelected): base(context)
        {                       
            ResSelected = resSelected;
            ResUnselected = resUnselected;
            Initialize(context, null);
            // With a nonzero ResUnselected the card starts with that icon; with 0 it keeps
            // whatever image the layout defines.
            if (ResUnselected != 0)
            {
                ivFinanzasCard.SetImageResource(ResUnselected);
            }
        }

        public FinanzasPeriodOptionCard(Context context): base(context)
        {
            Initialize(context, null);
            
        }

        public FinanzasPeriodOptionCard(Context context, IAttributeSet attrs):
            base(context, attrs)
        {
            Initialize(context, attrs);
        }

        public FinanzasPeriodOptionCard(Context context, IAttributeSet attrs, int defStyleAttr):
            base(context, attrs, defStyleAttr)
        {
            Initialize(context, attrs);
        }


        void Initialize(Context context, IAttributeSet  attrs)
        {
            // Inflating with this as root attaches the layout's views to the card, so the lookups
            // below search the card's own children.
            var view = View.Inflate(context, Resource.Layout.FinanzasPeriodOption, this);

            ivFinanzasCard = view.FindViewById<ImageView>(Resource.Id.ivFinanzasCard);

            tvFinanzasCard = view.FindViewById<CustomTextView>(Resource.Id.tvFinanzasText);

            ivSeleccionado = view.FindViewById<ImageView>(Resource.Id.ivSeleccionado);

            rlFondoMarco = view.FindViewById<RelativeLayout>(Resource.Id.rlFondoMarco);

            // Goes through the property setter, so the card starts plain. The lookups above must
            // come first because SetHighlightState uses those views.
            IsHighlighted = false;

            this.SetOnClickListener(this);
        
        }

        public void OnClick(View v)
        {
            // Flipping the property already repaints through its setter. Each card toggles on its
            // own, and nothing here deselects other cards.
            IsHighlighted = !IsHighlighted;            
            SetHighlightState();
        }

        public string Text
        {
            get { return tvFinanzasCard.Text; }
            set { tvFinanzasCard.Text = value; }
        }

        /// <summary>
        /// Write-only. The icon set here holds until the next SetHighlightState call with a nonzero
        /// id for the current state replaces it.
        /// </summary>
        public Int32 ImageSource
        {
            set
            {
                ivFinanzasCard.SetImageResource(value);
            }
        }

        public int ResSelected
        {
            get
            {
                return _resSelected;
            }

            set
            {
                _resSelected = value;
            }
        }

        public int ResUnselected
        {
            get
            {
                return _resUnselected;
            }

            set
            {
                _resUnselected = value;
            }
        }

        private bool _isHighlighted;
        public bool IsHighlighted
        {
            get
            {
                return _isHighlighted;
            }
            set
            {
                _isHighlighted = value;
                SetHighlightState();
            }
        }

        void SetHighlightState()
        {
            
            // Highlighted: selected frame, textColorForFondoRojo text, check mark shown, and the
            // selected icon tinted white. Plain: default frame, Separator text, check mark gone,
            // and the unselected icon with its tint removed. An id of 0 skips the icon swap and
            // leaves the previous image and tint.
            if (_isHighlighted)
            {                
                rlFondoMarco.SetBackgroundResource(Resource.Drawable.rounded_item_category_finanzas);
                tvFinanzasCard.SetTextColor(Resources.GetColor(Resource.Color.textColorForFondoRojo));
                this.ivSeleccionado.Visibility = ViewStates.Visible;
                if (ResSelected != 0)
                {                    
                        ivFinanzasCard.SetImageResource(ResSelected);
                    ivFinanzasCard.SetColorFilter(Resources.GetColor(Resource.Color.WHITE_COLOR));

                }
                }
            else
            {              
                rlFondoMarco.SetBackgroundResource(Resource.Drawable.rounded_item_category_finanzas_default);
                tvFinanzasCard.SetTextColor(Resources.GetColor(Resource.Color.Separator));
                this.ivSeleccionado.Visibility = ViewStates.Gone;
                if (ResUnselected != 0)
                {
                    ivFinanzasCard.SetImageResource(ResUnselected);
                    ivFinanzasCard.SetColorFilter(null);
                    
                }
            }
          
        }

        public TipoPeriodicidad TipoPeriodicidadSeleccionada { get; set; }
    }
}
