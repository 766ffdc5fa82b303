/*
 * Holds two IInAppTopic arrays, one for subscribed and one for unsubscribed topics, both null by
 * default.
 */
namespace Com.Eltevan.Xamarin.Models
{
    public class IInAppFiltersTopics
    {
        public IInAppTopic[] TopicsSubscribed { get; set; }
        public IInAppTopic[] TopicsUnsubscribed { get; set; }

    }
}
