// Stand-in for MvvmCross's MvxMessengerHub: delivers a published message, on the publisher's
// thread, to every live subscription for its type. With rethrowSubscriberExceptions false, a
// failing subscriber is logged and the others still get the message.
using Microsoft.Extensions.Logging;
using MvvmCross.Logging;

namespace MvvmCross.Plugin.Messenger
{
    public class MvxMessengerHub : IMvxMessenger
    {
        private readonly Dictionary<Type, List<Subscription>> _subscriptions = new Dictionary<Type, List<Subscription>>();

        public MvxSubscriptionToken Subscribe<TMessage>(Action<TMessage> deliveryAction, MvxReference reference = MvxReference.Weak)
            where TMessage : MvxMessage
        {
            var subscription = new Subscription(deliveryAction, reference);
            lock (_subscriptions)
            {
                if (!_subscriptions.TryGetValue(typeof(TMessage), out var list))
                    _subscriptions[typeof(TMessage)] = list = new List<Subscription>();
                list.Add(subscription);
            }
            return new MvxSubscriptionToken(() => Unsubscribe(typeof(TMessage), subscription), deliveryAction);
        }

        public void Publish<TMessage>(TMessage message, bool rethrowSubscriberExceptions = true) where TMessage : MvxMessage
        {
            foreach (var action in LiveActions(message.GetType()))
            {
                try
                {
                    action.DynamicInvoke(message);
                }
                catch (System.Reflection.TargetInvocationException e) when (rethrowSubscriberExceptions)
                {
                    System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException ?? e).Throw();
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    MvxLogHost.Default?.LogError(e.InnerException ?? e, "A subscriber to {MessageType} failed", message.GetType().Name);
                }
            }
        }

        public bool HasSubscriptionsFor<TMessage>() where TMessage : MvxMessage => LiveActions(typeof(TMessage)).Count > 0;

        /// <summary>The actions still alive, dropping the subscriptions whose action was collected.</summary>
        private List<Delegate> LiveActions(Type messageType)
        {
            var actions = new List<Delegate>();
            lock (_subscriptions)
            {
                if (!_subscriptions.TryGetValue(messageType, out var list))
                    return actions;
                list.RemoveAll(s =>
                {
                    var action = s.Action;
                    if (action != null)
                        actions.Add(action);
                    return action == null;
                });
            }
            return actions;
        }

        private void Unsubscribe(Type messageType, Subscription subscription)
        {
            lock (_subscriptions)
            {
                if (_subscriptions.TryGetValue(messageType, out var list))
                    list.Remove(subscription);
            }
        }

        private sealed class Subscription
        {
            private readonly Delegate _strong;
            private readonly WeakReference<Delegate> _weak;

            public Subscription(Delegate action, MvxReference reference)
            {
                if (reference == MvxReference.Strong)
                    _strong = action;
                else
                    _weak = new WeakReference<Delegate>(action);
            }

            public Delegate Action => _strong ?? (_weak.TryGetTarget(out var action) ? action : null);
        }
    }
}
