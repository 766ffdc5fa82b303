namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Row of a list the customer picks from: the item shown and whether it is picked.
    /// </summary>
    public class SelectableItemViewModel<T> : ParcialBaseViewModel
    {
        private bool _seleccionado;

        public SelectableItemViewModel(T item)
        {
            Item = item;
        }

        public T Item { get; }

        public bool Seleccionado
        {
            get => _seleccionado;
            set => SetProperty(ref _seleccionado, value);
        }
    }
}
