namespace TorteZa.Core.Converters
{
    /// <summary>
    /// An account number shortened to its last four digits, as StringToShortStringOfuscadoConverter does.
    /// </summary>
    public class StringToShortOfuscadoCuentaConverter : StringToShortStringOfuscadoConverter
    {
    }
}
