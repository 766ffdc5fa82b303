namespace TorteZa.Droid
{
    /// <summary>
    /// Gives the row cards of a screen the texts of its view model.
    /// </summary>
    public interface ILocalizationHandler
    {
        string GetLocalizedString(string resourceName);
    }
}
