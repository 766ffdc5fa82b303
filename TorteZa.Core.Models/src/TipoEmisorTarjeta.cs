namespace TorteZa.Core.Models
{
    /// <summary>
    /// Card network that issued a card.
    /// </summary>
    public enum TipoEmisorTarjeta
    {
        Visa,
        Mastercard
    }
}
