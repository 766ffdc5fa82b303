/*
 * Abstract callback whose failure gives only a message with no numeric code, like the onFail of
 * the fuller SendCustomEvent overload.
 */
namespace Com.Eltevan.Xamarin.Callbacks
{
    public abstract class EventCallback
    {
        public abstract void OnSuccess();
        public abstract void OnFail(string message);
    }
}
