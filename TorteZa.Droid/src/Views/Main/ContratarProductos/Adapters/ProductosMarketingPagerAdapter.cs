/*
 * Shows a horizontal pager of marketing products. Each page is a view inflated from a layout and
 * filled with the product's image and name, and two pages are visible at once because each takes
 * half the pager width. InstantiateItem builds a page, adds it to the ViewPager, and stores the
 * page position in the clickable layout's tag. The click handler reads that tag back to pick the
 * product and runs the product's selection command, passing the product as parameter. Pages are
 * identified by the view itself, which DestroyItem removes. Convert and CheckUrlValid together
 * turn an http or https address into a bitmap.
 */
using Android.Content;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using TorteZa.Core.ViewModels;
using Java.Interop;
using System;
using System.Collections.Generic;
using AndroidX.ViewPager.Widget;
using Object = Java.Lang.Object;
using Uri = System.Uri;
using TorteZa.Core.Services;
using TorteZa.Droid.Services;
using Exception = System.Exception;
using System.Windows.Input;
using AndroidX.Fragment.App;
using Android.Views.Animations;
using MvvmCross.Commands;

namespace TorteZa.Droid.Views.Main.ContratarProductos.Adapters
{
    /// <summary>
    /// Pager of marketing products, each page taking half the pager width. A tap runs the selection
    /// command of the tapped page's product.
    /// </summary>
    public class ProductosMarketingPagerAdapter : PagerAdapter
    {     
        /// <summary>
        /// The list is held by reference, not copied, and Count follows it as given. A null list
        /// means no pages.
        /// </summary>
        private readonly List<ModuloHomeProductoMarketingViewModel> mProductos;
        private ICommand mCommand;
        private ViewPager viewPager;
        public ProductosMarketingPagerAdapter(List<ModuloHomeProductoMarketingViewModel> productos, FragmentManager childFragmentManager)
        {
           
            mProductos = productos;
        }


        /// <summary>
        /// Example: a list of 5 products gives 5 pages, and a null list gives 0.
        /// </summary>
        public override int Count => mProductos?.Count ?? 0;
        public override bool IsViewFromObject(View view, Object @object)
        {
            // InstantiateItem returns the page view itself as the key object, so an identity
            // comparison is enough.
            return view == @object;
        }
        public override Object InstantiateItem(ViewGroup container, int position)
        {
            var view = LayoutInflater.FromContext(container.Context).Inflate(Resource.Layout.HomeFavourites_Contratar_Marketing_Item, container, false);
            var imagenHttp = view.FindViewById<CustomImageView>(Resource.Id.IvProductoMarketing);
            var textoHttp = view.FindViewById<CustomTextView>(Resource.Id.TxvProductoMarketingNombre);
            var llproducto = view.FindViewById<LinearLayout>(Resource.Id.LlProductoMarketing);
             // The last container passed in is remembered. The click handler reads the tapped
             // page's position from the view's tag.
             viewPager = container.JavaCast<ViewPager>();
            // The adapter adds the view to the container itself, because the same view is also
            // returned as the page's key.
            viewPager.AddView(view);
           
            viewPager.PageMargin = 10;
            // Image bytes are decoded only when they are present and non-empty. A decoding error
            // leaves the image view as the layout defines it.
            if (mProductos[position].ImageByte != null)
            {
                if (mProductos[position].ImageByte.Length > 0)
                {
                    try
                    {
                        var bitmap = BitmapFactory.DecodeByteArray(mProductos[position].ImageByte, 0, mProductos[position].ImageByte.Length);
                        imagenHttp.SetImageBitmap(bitmap);
                    }
                    catch (Exception e)
                    {
                    }
                }
            }
            
            textoHttp.Text= mProductos[position].Nombre;
            // Storing the position on the tappable layout lets one shared handler serve every
            // page.
            llproducto.Tag = position;
            llproducto.Click += llProducto_Click;
            return view;
        }

        public override void DestroyItem(ViewGroup container, int position, Object @object)
        {
            var viewPager= container.JavaCast<ViewPager>();
            
            View view = LayoutInflater.FromContext(container.Context).Inflate(Resource.Layout.HomeFavourites_CarouselSimulador_Layout, container, false);
            var layout = view.FindViewById<CustomImageView>(Resource.Id.IvProductoMarketing);
           
            var dashboardIconLayout = view.FindViewById<LinearLayout>(Resource.Id.LlProductoMarketing);
            dashboardIconLayout.Click -= llProducto_Click;
            // The key object is the view that InstantiateItem added, so removing it takes the page
            // out of the pager.
            viewPager.RemoveView(@object as View);
        }

        // Marketing productos
        private void llProducto_Click(object sender, EventArgs e)
        {
            // The product comes from the position stored on the view that was tapped.
            // With half-width pages, a tap on the right-hand page selects that page's product.
            var positionActual = (int)((View)sender).Tag;

           ((IMvxCommand<ModuloHomeProductoMarketingViewModel>)mProductos[positionActual].ProductoMarketingSeleccionadoCommand).Execute(mProductos[positionActual]);


        }

        public Bitmap Convert(string value)
        {
            Bitmap myBitmap = null;
            try
            {
                // A null, empty, relative or non-http(s) value skips the download and returns
                // null.
                if (!string.IsNullOrEmpty(value) && CheckUrlValid(value))
                {
                    // Reads the whole image over the network on the calling thread. Any failure to
                    // open or decode ends in the catch, which returns null.
                    myBitmap = BitmapFactory.DecodeStream(new Java.Net.URL(value).OpenStream());
                }
            }
            catch (System.Exception e)
            {
                return myBitmap;
            }

            return myBitmap;
        }
        private bool CheckUrlValid(string value)
        {
            Uri result;
            if (Uri.TryCreate(value, UriKind.Absolute, out result) && (result.Scheme == Uri.UriSchemeHttp || result.Scheme == Uri.UriSchemeHttps))
            {
                return true; //URI is ok
            }
            return false;
        }
       

        /// <summary>
        /// Every page reports half the pager width, so the pager lays out two pages side by side.
        /// </summary>
        public override float GetPageWidth(int position)
        {
            return 0.5f;
        }
    }
}
