// Stand-in for MvvmCross's messenger contract: messages carry their sender; a subscription lasts
// while its token is held (weak) or until the token is disposed (strong).
namespace MvvmCross.Plugin.Messenger
{
    public interface IMvxMessenger
    {
        MvxSubscriptionToken Subscribe<TMessage>(Action<TMessage> deliveryAction, MvxReference reference = MvxReference.Weak)
            where TMessage : MvxMessage;

        void Publish<TMessage>(TMessage message, bool rethrowSubscriberExceptions = true) where TMessage : MvxMessage;

        bool HasSubscriptionsFor<TMessage>() where TMessage : MvxMessage;
    }

    public enum MvxReference
    {
        Weak,
        Strong
    }

    public abstract class MvxMessage
    {
        protected MvxMessage(object sender)
        {
            Sender = sender;
        }

        public object Sender { get; }
    }

    public sealed class MvxSubscriptionToken : IDisposable
    {
        private readonly Action _unsubscribe;

        // Keeps a weakly held delivery action alive for as long as the token is.
        private readonly object _deliveryAction;

        internal MvxSubscriptionToken(Action unsubscribe, object deliveryAction)
        {
            _unsubscribe = unsubscribe;
            _deliveryAction = deliveryAction;
        }

        public void Dispose() => _unsubscribe();
    }
}
