/*
 * Lists the channels, where Inapp and Chat are aliases that share the values of inapp and chat.
 */
namespace Com.Eltevan.Xamarin.Models
{
    public enum Channel
    {
        push,
        inapp,
        Inapp = inapp,
        /// <summary>
        /// Implicitly 2, one past Inapp's value of 1, so chat and Chat compare equal.
        /// </summary>
        chat,
        Chat = chat,
    }
}
