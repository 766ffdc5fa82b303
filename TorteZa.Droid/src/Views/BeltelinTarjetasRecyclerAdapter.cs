using Android.Views;
using AndroidX.RecyclerView.Widget;
using MvvmCross.DroidX.RecyclerView;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using TorteZa.Core.ViewModels;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The Beltelin card list, written from its screen: a header row with the list's title, then
    /// one row per card of the bound items; a tap on a row runs the card's selection command
    /// with its card.
    /// </summary>
    public class BeltelinTarjetasRecyclerAdapter : MvxHeaderRecyclerViewAdapter
    {
        private readonly string _titulo;

        public BeltelinTarjetasRecyclerAdapter(IMvxAndroidBindingContext bindingContext, string titulo)
            : base(bindingContext, Resource.Layout.beltelin_productos_list_header)
        {
            _titulo = titulo;
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            var holder = (MvxRecyclerViewHolder)base.OnCreateViewHolder(parent, viewType);
            holder.Click += (sender, e) =>
            {
                if (holder.DataContext is ModuloTarjetaBeltelinViewModel tarjeta)
                    tarjeta.TarjetaSeleccionadaCommand?.Execute(tarjeta.ProductoFavorito);
            };
            return holder;
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            base.OnBindViewHolder(holder, position);
            if (position == 0)
                holder.ItemView.FindViewById<CustomTextView>(Resource.Id.tvTitulo).Text = _titulo;
        }
    }
}
