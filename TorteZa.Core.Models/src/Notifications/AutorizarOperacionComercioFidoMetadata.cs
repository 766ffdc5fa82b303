namespace TorteZa.Core.Models.Notifications
{
    /// <summary>
    /// A notification asking to authorize a card purchase at a shop.
    /// </summary>
    public class AutorizarOperacionComercioFidoMetadata : BaseNotificationMetadata
    {
        public string Comercio { get; set; }
        public string Importe { get; set; }
        public string Tarjeta { get; set; }
        public string NombreTarjeta { get; set; }
    }
}
