// Stand-in for MvvmCross's MvxRecyclerViewHolder: a recycler row whose view is bound to its item
// through a binding context of its own; a click on the row raises Click (LongClick likewise).
using Android.Views;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding.BindingContext;

namespace MvvmCross.DroidX.RecyclerView
{
    public class MvxRecyclerViewHolder : AndroidX.RecyclerView.Widget.RecyclerView.ViewHolder, IMvxRecyclerViewHolder
    {
        public MvxRecyclerViewHolder(View itemView, IMvxAndroidBindingContext context) : base(itemView)
        {
            BindingContext = context;
            itemView.Click += (s, e) => Click?.Invoke(this, EventArgs.Empty);
            itemView.LongClick += (s, e) => LongClick?.Invoke(this, EventArgs.Empty);
        }

        public IMvxBindingContext BindingContext { get; set; }

        public object DataContext
        {
            get => BindingContext.DataContext;
            set => BindingContext.DataContext = value;
        }

        public int Id { get; set; }

        public event EventHandler<EventArgs> Click;

        public event EventHandler<EventArgs> LongClick;

        public virtual void OnAttachedToWindow()
        {
        }

        public virtual void OnDetachedFromWindow()
        {
        }

        public virtual void OnViewRecycled() => DataContext = null;
    }
}
