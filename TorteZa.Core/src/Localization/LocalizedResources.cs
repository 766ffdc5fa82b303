namespace TorteZa.Core.Localization
{
    /// <summary>
    /// The keys of the app's shared texts that the screens name.
    /// </summary>
    public static class LocalizedResources
    {
        public const string Cancelar = nameof(Cancelar);
    }
}
