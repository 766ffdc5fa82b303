/*
 * Abstract callback with two success paths: OnTopicSuccess takes an IInAppTopic array and
 * OnSuccess takes the topics as one string. Failure gives a code and message, and a subclass must
 * override all three methods.
 */
using System;

namespace Com.Eltevan.Xamarin.Callbacks
{
    public abstract class InAppTopicsCallback
    {
        public abstract void OnTopicSuccess(Com.Eltevan.Xamarin.Models.IInAppTopic[] topics);
        public abstract void OnSuccess(String topics);
        public abstract void OnFail(int code, String message);
    }
}
