/*
 * A product card variant that inflates FinanzasProductoOptionTop and shows either the product icon
 * or a bank logo. Initialize looks up the views and returns at once when no product was given.
 * Otherwise it fills the texts, picks icon or logo by ImagenKeyBanco, applies the balance
 * visibility and starting highlight, and only then registers the click listener. Taps on a
 * selectable card run the selection command with the product, flip a local flag and repaint. The
 * highlight here only swaps icon images and never sets a colour filter.
 */
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using TorteZa.Core;
using TorteZa.Core.ViewModels;
using Java.Lang.Annotation;
using MvvmCross.Commands;

namespace TorteZa.Droid
{
    public class FinanzasProductoOptionCardTop : LinearLayout, View.IOnClickListener
    {
    
        CustomTextView tvAlias;
        CustomTextView tvNumber;
        CustomTextView tvSaldo;
        CustomTextView tvSaldoAmount;
        LinearLayout saldoSection;
        PfmProductoViewModel producto;
        IMvxCommand SelectionCommand;
        ImageView ivProducto;
        ImageView ivSeleccionado;
        RelativeLayout rlFondoMarco;
        CustomImageView ivLogoBanco;
        
        private bool _isSelected;
        private int _resSelected;
        private int _resUnselected;
        private bool _saldoVisible;
        private bool _selectable;



        /// <summary>
        /// Fields are set before Initialize because it returns early on a null producto and
        /// otherwise reads SaldoVisible, Selectable and the icon ids directly.
        /// </summary>
        public FinanzasProductoOptionCardTop(Context context, int resUnselected, int resSelected, PfmProductoViewModel productvm, IMvxCommand selectionCommand, bool saldoVisible = true, bool selectable = true) : base(context)
        {
            ResSelected = resSelected;
            ResUnselected = resUnselected;
            producto = productvm;
            SaldoVisible = saldoVisible;
            Selectable = selectable;
            SelectionCommand = selectionCommand;           
            Initialize(context, null, SaldoVisible);
        }
        
        /// <summary>
        /// producto is null here, so Initialize only inflates the layout and looks up its views.
        /// </summary>
        public FinanzasProductoOptionCardTop(Context context, IAttributeSet attrs) :
            base(context, attrs)
        {
            Initialize(context, attrs, true);    
        }

        /// <summary>
        /// Takes the same early return as the two-argument constructor, so this class never
        /// registers a click listener for such a card.
        /// </summary>
        public FinanzasProductoOptionCardTop(Context context, IAttributeSet attrs, int defStyleAttr) :
            base(context, attrs, defStyleAttr)
        {
            Initialize(context, attrs, true);
        }


        void Initialize(Context context, IAttributeSet attrs, bool saldoVisible = true)
        {
            var view = View.Inflate(context, Resource.Layout.FinanzasProductoOptionTop, this);

            ivProducto = view.FindViewById<ImageView>(Resource.Id.ivProducto);
            tvAlias = view.FindViewById<CustomTextView>(Resource.Id.tvAlias);
            tvNumber = view.FindViewById<CustomTextView>(Resource.Id.tvNumber);

            tvSaldo = view.FindViewById<CustomTextView>(Resource.Id.tvSaldo);

            tvSaldoAmount = view.FindViewById<CustomTextView>(Resource.Id.tvSaldoAmount);

            saldoSection = view.FindViewById<LinearLayout>(Resource.Id.saldoSection);

            ivSeleccionado = view.FindViewById<ImageView>(Resource.Id.ivSeleccionado);

            rlFondoMarco = view.FindViewById<RelativeLayout>(Resource.Id.rlFondoMarco);

            ivLogoBanco = view.FindViewById<CustomImageView>(Resource.Id.ivLogoBanco);

            // Everything below needs a product, including the click listener, so a card without
            // one reacts to no taps through this class.
            if (producto == null)
                return;

            tvAlias.Text = producto.NombreProducto;
            tvNumber.Text = producto.NumeroCuenta;
            tvSaldo.Text = producto.GetLocalizedText("Saldo");
            tvSaldoAmount.Text = producto.SaldoAsString;
            // A non-empty ImagenKeyBanco hides the product icon and leaves the bank logo; a null
            // or empty key hides the logo instead.
            if (!string.IsNullOrEmpty(producto.ImagenKeyBanco))
                {
                    ivProducto.Visibility = ViewStates.Gone;
                }
                else
                {
                    ivLogoBanco.Visibility = ViewStates.Gone;
                }
                // Reads the SaldoVisible property and ignores the saldoVisible parameter. The two
                // match only because the constructor stored the same value first; the XML
                // constructors have no producto and return before this point.
                if (!SaldoVisible)
                {
                    saldoSection.Visibility = ViewStates.Gone;
                }

                // No null fallback is needed, since the early return above guarantees producto is
                // set.
                _isSelected = producto.Seleccionado;
                HighlightUponSelection();

                this.SetOnClickListener(this);
        }


        public void OnClick(View v)
        {
            if (Selectable)
            {
                // Runs before the flag flips and passes only the product, not the new selection
                // state.
                SelectionCommand.Execute(producto);
                _isSelected = !_isSelected;

                HighlightUponSelection();
            }
        }

        void HighlightUponSelection()
        {
            // Selectable gates the look as well, so a card built with selectable false stays plain
            // even when the product starts as Seleccionado.
            if (_isSelected && Selectable)
            {
                rlFondoMarco.SetBackgroundResource(Resource.Drawable.rounded_item_product_finanzas);
                tvAlias.SetTextColor(Resources.GetColor(Resource.Color.textColorForFondoRojo));
                tvNumber.SetTextColor(Resources.GetColor(Resource.Color.textColorForFondoRojo));
                tvSaldo.SetTextColor(Resources.GetColor(Resource.Color.textColorForFondoRojo));
                tvSaldoAmount.SetTextColor(Resources.GetColor(Resource.Color.textColorForFondoRojo));
                ivSeleccionado.Visibility = ViewStates.Visible;

                // Only the image resource changes; no colour filter is set or cleared. An id of 0
                // leaves the current image in place.
                if (ResSelected != 0)
                {
                    ivProducto.SetImageResource(ResSelected);
                }
            }
            else
            {
                rlFondoMarco.SetBackgroundResource(Resource.Drawable.rounded_item_product_finanzas_default);
                tvAlias.SetTextColor(Resources.GetColor(Resource.Color.Separator));
                tvNumber.SetTextColor(Resources.GetColor(Resource.Color.Separator));
                tvSaldo.SetTextColor(Resources.GetColor(Resource.Color.Separator));
                tvSaldoAmount.SetTextColor(Resources.GetColor(Resource.Color.Separator));
                ivSeleccionado.Visibility = ViewStates.Gone;

                if (ResUnselected != 0)
                {
                    // When ImagenKeyBanco hid ivProducto, its image still changes here, but it
                    // stays invisible.
                    ivProducto.SetImageResource(ResUnselected);

                }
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

        public bool SaldoVisible
        {
            get
            {
                return _saldoVisible;
            }

            set
            {
                _saldoVisible = value;
            }
        }

        public bool Selectable
        {
            get
            {
                return _selectable;
            }

            set
            {
                _selectable = value;
            }
        }
    }
}
