namespace TorteZa.Droid
{
    /// <summary>
    /// Told when the user taps an insurance of the insurance pager.
    /// </summary>
    public interface ISegurosPagerHandler
    {
        void OnItemClicked(object item);
    }
}
