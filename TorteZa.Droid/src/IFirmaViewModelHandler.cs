namespace TorteZa.Droid
{
    /// <summary>
    /// Told by FirmaFragment when its coordinates keyboard is shown.
    /// </summary>
    public interface IFirmaViewModelHandler
    {
        void OnCoordsKeyBoardShown();
    }
}
