/*
 * Messenger message carrying a version string to its subscribers.
 */
using MvvmCross.Plugin.Messenger;

namespace TorteZa.Core.Messages
{
    public class UpdateVersionMessage : MvxMessage
    {
        public string Version { get; set; }
    
        public UpdateVersionMessage(object sender, string version) : base(sender)
        {
            Version = version;
        }
    }
}
