namespace TorteZa.Core.Models
{
    /// <summary>
    /// Platform and form factor of the device.
    /// </summary>
    public enum TipoDispositivo
    {
        Phone_Android,
        Tablet_Android,
        Phone_iOS,
        Tablet_iOS
    }
}
