namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// A document of the list a signing step shows and opens.
    /// </summary>
    public class UrlDocument
    {
    }
}
