/*
 * WebChromeClient with no overrides, so it keeps default behaviour.
 */
using Android.Webkit;

namespace TorteZa.Droid.Views.Simuladores.WebViewHelpers
{
    public class SimuladoresWebChromeClient : WebChromeClient
    {
        public SimuladoresWebChromeClient() : base()
        {
        }
    }
}
