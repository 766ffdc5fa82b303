namespace TorteZa.Core.Helpers
{
    /// <summary>
    /// Values shared by the app: the extra headers that the insurance calls send, where the texts
    /// are found, how long cached answers last (in seconds) and the preferences file of the app.
    /// </summary>
    public static class Constants
    {
        public const string SegurosNamespace = "Namespace: Seguros";
        public const string EXTERNOS = "Proveedor: Externos";
        public const string PROVIDER = "Proveedor: Jaltatix";
        public const string PROVIDERSALUD = "Proveedor: Salud";

        /// <summary>Namespace of every text of the app in the text provider.</summary>
        public const string GeneralNamespace = "TorteZa.Core";
        /// <summary>Section of the texts that every screen shares.</summary>
        public const string Shared = "Shared";

        public const string SharedPreferencesSpace = "TorteZa.Preferences";

        public const double CACHE_TINY = 60;
        public const double CACHE_SHORTER = 5 * 60;
        public const double CACHE_SHORT = 15 * 60;
        public const double CACHE_MEDIUM = 30 * 60;
        public const double CACHE_1_HOUR = 60 * 60;
        public const double CACHE_2_HOURS = 2 * 60 * 60;
        public const double CACHE_LONG = 6 * 60 * 60;
        public const double CACHE_LONGER = 24 * 60 * 60;
        public const double CACHE_ONE_WEEK = 7 * 24 * 60 * 60;

        /// <summary>Keys of texts that a screen names through nameof (the key is the member's name).</summary>
        public static class LocalizationConstants
        {
            public static class AhorroPasos
            {
                public static class Pantalla
                {
                    public const string Title = nameof(Title);
                    public const string CuentaMeta = nameof(CuentaMeta);
                }
            }
        }
    }
}
