namespace TorteZa.Droid
{
    /// <summary>
    /// Told when the user taps an item of a home products pager.
    /// </summary>
    public interface IProductosPagerHandler
    {
        void OnItemClicked(object item);
    }
}
