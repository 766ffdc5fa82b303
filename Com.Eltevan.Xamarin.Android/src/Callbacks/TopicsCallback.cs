/*
 * Converts native topic results for the portable callback kept in the callback field. A failure
 * becomes an integer error id and its message. A successful array is mapped into shared Topic
 * models. Both overrides do nothing when that field is null.
 */
using Android.Content;
using Com.Eltevan.Android.Commons.Models;

namespace Com.Eltevan.Xamarin.Android.Callbacks
{
    /// <summary>
    /// Hands the native topics on to the portable callback as shared models, in the same order.
    /// </summary>
    public class TopicsCallback : Com.Eltevan.Android.Push.Callbacks.TopicsCallback
    {
        private Com.Eltevan.Xamarin.Callbacks.TopicsCallback callback;

        public TopicsCallback(Context context, Com.Eltevan.Xamarin.Callbacks.TopicsCallback callback)
        {
            this.callback = callback;
        }

        public override void OnFail(ErrorModel error)
        {
            if (callback != null)
            {
                // The native ErrorId is cast to int for the portable OnFail.
                callback.OnFail((int)error.ErrorCode.ErrorId, error.ErrorMessage.GetErrorMessage());
            }
        }

        public override void OnSuccess(Com.Eltevan.Android.Push.Models.Topic[] topics)
        {
            if (callback != null)
            {
                callback.OnSuccess(TopicsToTopics(topics));
            }
        }

        /// <summary>
        /// Builds a new array of the same length and fills it by index, so models[i] comes from
        /// topics[i]. An empty input gives an empty array. The native Subscribe value is stored in
        /// subscribed.
        /// </summary>
        Com.Eltevan.Xamarin.Models.Topic[] TopicsToTopics(Com.Eltevan.Android.Push.Models.Topic[] topics)
        {
            Com.Eltevan.Xamarin.Models.Topic[] models = new Com.Eltevan.Xamarin.Models.Topic[topics.Length];
            for (int i = 0; i < topics.Length; i++)
            {
                models[i] = new Com.Eltevan.Xamarin.Models.Topic {
                    code = topics[i].Code,
                    name = topics[i].Name,
                    visible = topics[i].Visible,
                    subscribed = topics[i].Subscribe,
                    parentCode = topics[i].ParentCode
                };
            }
            return models;
        }
    }
}
