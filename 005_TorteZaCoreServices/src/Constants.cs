namespace TorteZa.Core.Services
{
    /// <summary>
    /// Values shared by the services: the extra headers that the insurance calls send.
    /// </summary>
    public static class Constants
    {
        public const string SegurosNamespace = "Namespace: Seguros";
        public const string EXTERNOS = "Proveedor: Externos";
        public const string PROVIDER = "Proveedor: Jaltatix";
        public const string PROVIDERSALUD = "Proveedor: Salud";
    }
}
