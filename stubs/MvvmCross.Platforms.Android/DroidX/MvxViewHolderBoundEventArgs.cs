// Stand-in for MvvmCross's MvxViewHolderBoundEventArgs: a row was bound to its item.
namespace MvvmCross.DroidX.RecyclerView
{
    public class MvxViewHolderBoundEventArgs : EventArgs
    {
        public MvxViewHolderBoundEventArgs(int itemPosition, object dataContext, AndroidX.RecyclerView.Widget.RecyclerView.ViewHolder holder)
        {
            ItemPosition = itemPosition;
            DataContext = dataContext;
            Holder = holder;
        }

        public int ItemPosition { get; }

        public object DataContext { get; }

        public AndroidX.RecyclerView.Widget.RecyclerView.ViewHolder Holder { get; }
    }
}
