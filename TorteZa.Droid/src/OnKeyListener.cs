/*
 * Wraps a C# delegate as an Android dialog key listener, so a lambda can handle key presses in a
 * dialog; its return value tells Android whether the key was consumed.
 */
using Android.Content;
using Android.Runtime;
using Android.Views;
using Java.Lang;
using System;

public class OnKeyListener : Java.Lang.Object, IDialogInterfaceOnKeyListener
{
    private readonly Func<IDialogInterface, Keycode, KeyEvent, bool> _onKey;

    public OnKeyListener(Func<IDialogInterface, Keycode, KeyEvent, bool> onKey)
    {
        _onKey = onKey;
    }

    public bool OnKey(IDialogInterface dialog, [GeneratedEnum] Keycode keyCode, KeyEvent e)
    {
        return _onKey(dialog, keyCode, e);
    }
}
