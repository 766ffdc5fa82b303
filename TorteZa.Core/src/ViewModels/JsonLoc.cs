namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// The keys of the Euro 6000 screen's texts in its localization file.
    /// </summary>
    public static class JsonLoc
    {
        public const string Title = nameof(Title);
        public const string Cuenta = nameof(Cuenta);
        public const string Tarjeta = nameof(Tarjeta);
    }
}
