using TorteZa.Core.Models;
using MvvmCross.Plugin.Messenger;

namespace TorteZa.Core.Messages
{
    /// <summary>
    /// Published when a call fails; ConfigManager sends it with ConnStatus.NoConnection.
    /// </summary>
    public class NoConnectionMessage : MvxMessage
    {
        public ConnStatus Type { get; set; }
    
        public NoConnectionMessage(object sender, ConnStatus type) : base(sender)
        {
            Type = type;
        }
    }
}
