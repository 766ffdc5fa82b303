namespace TorteZa.Droid
{
    /// <summary>
    /// Implemented by the main activity that hosts the tutorial pages.
    /// </summary>
    public interface ITutorialViewFragmentHandler
    {
    }
}
