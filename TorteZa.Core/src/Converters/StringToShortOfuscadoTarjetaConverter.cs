namespace TorteZa.Core.Converters
{
    /// <summary>
    /// A card number shortened to its last four digits, as StringToShortStringOfuscadoConverter does.
    /// </summary>
    public class StringToShortOfuscadoTarjetaConverter : StringToShortStringOfuscadoConverter
    {
    }
}
