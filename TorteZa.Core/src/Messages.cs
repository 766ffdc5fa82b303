/*
 * Messenger payloads published through MvvmCross: a backend result, a readiness flag, and two
 * signals that carry only the sender and tell subscribers to refresh map filters or the user's
 * photo.
 */
using TorteZa.Core.Models;
using MvvmCross;
using MvvmCross.Plugin.Messenger;

namespace TorteZa.Core
{
    public class BackendMessage : MvxMessage
    {
        public BackendMessage(object sender, BackendResult result) : base(sender)
        {
            Result = result;
        }

        public BackendResult Result { get; set; }
    }


    public class DataReadyMessage : MvxMessage
    {
        /// <summary>
        /// Set once from the constructor's ready argument; the private setter keeps it fixed
        /// afterwards.
        /// </summary>
        public bool Parametro { get; private set; }
        public DataReadyMessage(object sender, bool ready) : base(sender)
        {
            Parametro = ready;
        }
    }

    public class RefreshMapFiltersMessage : MvxMessage
    {

        public RefreshMapFiltersMessage(object sender):base(sender)
        {
        }

    }
    public class UserPhotoChangedMessage : MvxMessage
    {
        public UserPhotoChangedMessage(object sender) : base(sender)
        {
        }
    }
}
