namespace TorteZa.Droid
{
    /// <summary>
    /// Implemented by the main activities whose toolbar shows the title of the fragment on screen.
    /// </summary>
    public interface IMainViewFragmentHandler
    {
        void ChangeToolbarTitleOnFragmentShowed(string fragmentTitle);
    }
}
