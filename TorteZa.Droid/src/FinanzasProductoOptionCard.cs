/*
 * A selectable product card for the finance screens, built from a product view model, a selection
 * command and two icon ids. Initialize fills the alias, account number and balance texts from the
 * product and sets the first highlight. The selected flag starts from the product's Seleccionado
 * value, which this class reads only in Initialize. After that, each tap on a Selectable card runs
 * the command with the product, flips the local flag and repaints through HighlightUponSelection.
 */
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using TorteZa.Core.ViewModels;
using Java.Lang.Annotation;
using MvvmCross.Commands;

namespace TorteZa.Droid
{
    public class FinanzasProductoOptionCard : LinearLayout, View.IOnClickListener
    {
        ImageView ivProducto;
        CustomTextView tvAlias;
        CustomTextView tvNumber;
        CustomTextView tvSaldo;
        CustomTextView tvSaldoAmount;
        LinearLayout saldoSection;
        PfmProductoViewModel producto;
        IMvxCommand SelectionCommand;
        ImageView ivSeleccionado;
        RelativeLayout rlFondoMarco;
        CustomImageView ivLogoBanco;
        
        private bool _isSelected;
        private int _resSelected;
        private int _resUnselected;
        private bool _saldoVisible;
        private bool _selectable;



        /// <summary>
        /// Every field, including producto and the command, is assigned before Initialize, which
        /// reads them to fill the texts and pick the first highlight. saldoVisible false hides the
        /// balance row, and selectable false keeps the card plain and ignores taps.
        /// </summary>
        public FinanzasProductoOptionCard(Context context, int resUnselected, int resSelected, PfmProductoViewModel productvm, IMvxCommand selectionCommand, bool saldoVisible = true, bool selectable = true) : base(context)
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
        /// producto is still null on this path, so the product texts stay empty and the card starts unselected.
        /// </summary>
        public FinanzasProductoOptionCard(Context context, IAttributeSet attrs) :
            base(context, attrs)
        {
            // SelectionCommand stays null and Selectable keeps its default false here, so OnClick
            // does nothing on this path.
            Initialize(context, attrs, true);    
        }

        public FinanzasProductoOptionCard(Context context, IAttributeSet attrs, int defStyleAttr) :
            base(context, attrs, defStyleAttr)
        {
            Initialize(context, attrs, true);
        }


        void Initialize(Context context, IAttributeSet attrs, bool saldoVisible = true)
        {
       


            var view = View.Inflate(context, Resource.Layout.FinanzasProductoOption, this);

            ivProducto = view.FindViewById<ImageView>(Resource.Id.ivProducto);
            tvAlias = view.FindViewById<CustomTextView>(Resource.Id.tvAlias);
            tvNumber = view.FindViewById<CustomTextView>(Resource.Id.tvNumber);

            tvSaldo = view.FindViewById<CustomTextView>(Resource.Id.tvSaldo);

            tvSaldoAmount = view.FindViewById<CustomTextView>(Resource.Id.tvSaldoAmount);

            saldoSection = view.FindViewById<LinearLayout>(Resource.Id.saldoSection);

            ivSeleccionado = view.FindViewById<ImageView>(Resource.Id.ivSeleccionado);

            rlFondoMarco = view.FindViewById<RelativeLayout>(Resource.Id.rlFondoMarco);

            ivLogoBanco = view.FindViewById<CustomImageView>(Resource.Id.ivLogoBanco);

            


            tvAlias.Text = producto?.NombreProducto;
            tvNumber.Text = producto?.NumeroCuenta;
            // The balance label comes from the product's localisation lookup with the key Saldo,
            // not from a layout string.
            tvSaldo.Text = producto?.GetLocalizedText("Saldo");
            tvSaldoAmount.Text = producto?.SaldoAsString;

            // This only hides the balance section. When saldoVisible is true, the layout's own
            // visibility applies, since nothing here shows it.
            if (!saldoVisible)
            {
                saldoSection.Visibility = ViewStates.Gone;
            }

            // Read from the product once; afterwards only taps change the local flag.
            _isSelected = producto?.Seleccionado ?? false;
            HighlightUponSelection();   

            this.SetOnClickListener(this);

        }

        public void OnClick(View v)
        {
            // A non-selectable card takes the tap without running the command or changing its
            // look.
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
            // Selectable is checked here too. For example, a product with Seleccionado true on a
            // card built with selectable false still shows the plain look.
            if (_isSelected && Selectable)
            {
                rlFondoMarco.SetBackgroundResource(Resource.Drawable.rounded_item_product_finanzas);
                tvAlias.SetTextColor(Resources.GetColor(Resource.Color.textColorForFondoRojo));
                tvNumber.SetTextColor(Resources.GetColor(Resource.Color.textColorForFondoRojo));
                tvSaldo.SetTextColor(Resources.GetColor(Resource.Color.textColorForFondoRojo));
                tvSaldoAmount.SetTextColor(Resources.GetColor(Resource.Color.textColorForFondoRojo));
                ivSeleccionado.Visibility = ViewStates.Visible;

                // An id of 0 skips the icon swap, so the previous image and its tint stay.
                if (ResSelected != 0)
                {
                    ivProducto.SetImageResource(ResSelected);
                    ivProducto.SetColorFilter(Resources.GetColor(Resource.Color.WHITE_COLOR));
                    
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
                    ivProducto.SetImageResource(ResUnselected);
                    // Clearing the filter undoes the white tint set on the selected side.
                    ivProducto.SetColorFilter(null);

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
