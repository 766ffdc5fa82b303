namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Categories under which the error handler reports an exception.
    /// </summary>
    public static class LogTalvotixCategories
    {
        public const string ClientOperation = "Client Operation";
    }
}
