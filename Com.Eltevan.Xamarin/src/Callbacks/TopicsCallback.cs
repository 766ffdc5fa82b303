/*
 * Abstract callback for push topics that takes Topic objects, which lack IInAppTopic's channel, or
 * a code and message on failure.
 */
using System;

namespace Com.Eltevan.Xamarin.Callbacks
{
    public abstract class TopicsCallback
    {
        public abstract void OnSuccess(Com.Eltevan.Xamarin.Models.Topic[] topics);
        public abstract void OnFail(int code, String message);
    }
}
