using Microsoft.Maui.ApplicationModel.Communication;
using TorteZa.Core.Services;

namespace TorteZa.Droid.Services
{
    public class LlamadaService : ILlamadaService
    {
        /// <summary>
        /// Opens the phone's dialer with the number; the user places the call.
        /// </summary>
        public void MarcarNumTelefono(string numeroTelefono)
        {
            PhoneDialer.Open(numeroTelefono);
        }
    }
}
