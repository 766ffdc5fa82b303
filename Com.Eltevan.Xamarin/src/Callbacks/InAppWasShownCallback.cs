/*
 * Abstract callback with one success method and three outcome methods, none taking arguments, and
 * no failure method that carries a code or message.
 */
namespace Com.Eltevan.Xamarin.Callbacks
{
    public abstract class InAppWasShownCallback
    {
        public abstract void DidExpired();
        public abstract void DidShowMoreThanOnce();
        public abstract void DidClickOut();
        public abstract void OnSuccess();
    }
}
