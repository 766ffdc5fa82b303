namespace TorteZa.Droid
{
    /// <summary>
    /// Implemented by the main activity that shows the tutorial overlay dialog: told which answer
    /// the user gave.
    /// </summary>
    public interface ITutorialOverlayDialogHandler
    {
        void OnMostrarMas();

        void OnNoMeInteresa();

        void OnRecordarMasTarde();
    }
}
