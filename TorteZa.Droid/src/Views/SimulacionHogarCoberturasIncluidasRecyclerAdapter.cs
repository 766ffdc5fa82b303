/*
 * Renders the home insurance's included coverages as recycler rows, each with a name and an
 * optional info icon that opens a tooltip balloon. Each holder is inflated from one cell layout,
 * and its icon gets a single click handler that shows whatever Balloon is stored in the icon's
 * Tag. On every bind the row reads the coverage at its position from the adapter's binding data
 * context, not from its own item, and builds a fresh Balloon from that coverage's extra
 * information. The balloon builder casts the context to ILifecycleOwner, so the adapter must be
 * built with a context that implements it, or binding throws.
 */
using Android.Content;
using Android.Graphics;
using Android.Text.Method;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using Com.Skydoves.Balloon;
using TorteZa.Core.ViewModels;
using MvvmCross.Binding.Extensions;
using MvvmCross.DroidX.RecyclerView;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using System.Linq;

namespace TorteZa.Droid.Views
{
    public class SimulacionHogarCoberturasIncluidasRecyclerAdapter : MvxRecyclerAdapter
    {
        public Context _context;
        private LayoutInflater inflater;
        public SimulacionHogarCoberturasIncluidasRecyclerAdapter(Context context, IMvxAndroidBindingContext bindingContext) : base(bindingContext)
        {
            _context = context;
            inflater = LayoutInflater.From(_context);
        }

        public override int GetItemViewType(int position)
        {
            // There is one view type, so the value is always the cell layout id, whatever the
            // position.
            return Resource.Layout.cell_coberturas_incluidas;
        }

        /// <summary>
        /// Count() is the LINQ extension and may enumerate the whole source each time the recycler
        /// asks for the count.
        /// </summary>
        public override int ItemCount => ItemsSource.Count();

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            var bindingContext = new MvxAndroidBindingContext(parent.Context, BindingContext.LayoutInflaterHolder);
            View itemView = InflateViewForHolder(parent, viewType, bindingContext);
            ImageView helpInfo = itemView.FindViewById<ImageView>(Resource.Id.imageViewInfoIconCoberturaIncluida);
            // Because holders are reused, the handler is attached once here and reads the Tag at
            // click time, so it always shows the balloon from the latest bind. With no Balloon in
            // the Tag, a click does nothing.
            helpInfo.Click += (sender, e) => { (helpInfo.Tag as Balloon)?.ShowAlignBottom(helpInfo); };
            return new MvxRecyclerViewHolder(itemView, bindingContext);
        }

        protected override View InflateViewForHolder(ViewGroup parent, int viewType, IMvxAndroidBindingContext bindingContext)
        {
            int resourceId = Resource.Layout.cell_coberturas_incluidas;
            // viewType is ignored. attachToRoot is false so the recycler itself adds the row to
            // the parent.
            return inflater.Inflate(resourceId,parent, false);


        }
        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            ImageView helpInfo = holder.ItemView.FindViewById<ImageView>(Resource.Id.imageViewInfoIconCoberturaIncluida);
            CustomTextView nombreCoberturaIncluida = holder.ItemView.FindViewById<CustomTextView>(Resource.Id.textViewCoberturaIncluida);

            Balloon hintInfo;
            // The builder is created on every bind, and text is treated as HTML so markup in
            // InformacionExtra is rendered.
            Balloon.Builder balloonBuilder = IberBalloonBuilder.Create(_context, (AndroidX.Lifecycle.ILifecycleOwner)_context);
            balloonBuilder.SetTextIsHtml(true);
            // If the data context is not the coverages view model, or its list is null or empty,
            // the row's views are left untouched.
            if (BindingContext.DataContext != null && BindingContext.DataContext is SimulacionHogarCoberturasIncluidasViewModel dataobject)
            {
                var coberturas = dataobject.Coberturas;

                if (coberturas != null && coberturas.Count() > 0)
                {
                    // The row is filled by position index into Coberturas. For example, position 2
                    // shows Coberturas[2].Descripcion.
                    nombreCoberturaIncluida.Text = coberturas[position].Descripcion;
                    // Coverages with no extra information hide the icon. The Tag keeps any earlier
                    // balloon, but the hidden icon cannot be tapped.
                    if (!string.IsNullOrEmpty(coberturas[position].InformacionExtra))
                    {
                        helpInfo.Visibility = ViewStates.Visible;
                        hintInfo = balloonBuilder
                        .SetText($"{coberturas[position].InformacionExtra}")
                        .Build();

                        // The click handler is attached once per holder and shows the balloon
                        // stored for the current bind.
                        helpInfo.Tag = hintInfo;
                    }
                    else
                        helpInfo.Visibility = ViewStates.Gone;

                }
            }
        }
    }
}
