/*
 * Dials the given phone number on the device.
 */
namespace TorteZa.Core.Services
{
    public interface ILlamadaService
    {
        void MarcarNumTelefono(string numeroTelefono);
    }
}
