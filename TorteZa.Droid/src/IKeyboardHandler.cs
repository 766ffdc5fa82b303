namespace TorteZa.Droid
{
    /// <summary>
    /// Implemented by the activities and fragments that can close the soft keyboard for their views.
    /// </summary>
    public interface IKeyboardHandler
    {
        void CloseSoftKeyboard(bool clearfocus = true);
    }
}
