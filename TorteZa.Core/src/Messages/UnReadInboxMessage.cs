/*
 * Messenger message carrying the number of unread inbox items to its subscribers.
 */
using MvvmCross.Plugin.Messenger;

namespace TorteZa.Core.Messages
{
    public class UnReadInboxMessage : MvxMessage
    {
        public int TotalItems { get; set; }
    
        public UnReadInboxMessage(object sender, int total) : base(sender)
        {
            TotalItems = total;
        }
    }
}
