/*
 * Exposes receiveMessage to page scripts and raises OnJSMessageReceived with the text. With no
 * subscriber, the message is dropped. WebView calls it on its own background thread, so handlers
 * run off the UI thread.
 */
using System;
using Android.Content;
using Android.Webkit;
using Java.Interop;
using Java.Lang;

namespace TorteZa.Droid.Views.Simuladores.WebViewHelpers
{
    public class SimuladoresWebMessageJSInterface : Java.Lang.Object
    {
        Context _context;
        public event EventHandler<string> OnJSMessageReceived;

        public SimuladoresWebMessageJSInterface(Context context)
        {
            _context = context;
        }

        [JavascriptInterface]
        [Export]
        public void receiveMessage(string message)
        {
            OnJSMessageReceived?.Invoke(this, message);
        }
    }
}
