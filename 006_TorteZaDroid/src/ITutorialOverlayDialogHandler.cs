namespace TorteZa.Droid
{
    /// <summary>
    /// Implemented by the main activity that shows the tutorial overlay dialog.
    /// </summary>
    public interface ITutorialOverlayDialogHandler
    {
    }
}
