/*
 * Abstract callback that receives an IInAppTopic array on success, as TopicsList in IInApp does,
 * or a code and message on failure.
 */
using System;

namespace Com.Eltevan.Xamarin.Callbacks
{
    public abstract class InAppTopicsListCallback
    {
        public abstract void OnSuccess(Com.Eltevan.Xamarin.Models.IInAppTopic[] topics);
        public abstract void OnFail(int code, String message);
    }
}
