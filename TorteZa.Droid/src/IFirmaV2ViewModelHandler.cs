namespace TorteZa.Droid
{
    /// <summary>
    /// Told by FirmaV2Fragment when its coordinates keyboard is shown.
    /// </summary>
    public interface IFirmaV2ViewModelHandler
    {
        void OnCoordsKeyBoardShown();
    }
}
