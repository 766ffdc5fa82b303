/*
 * Picks the chat row layout for each list item in two steps: SelectItemViewType classifies the
 * item as a number, and GetItemLayoutId maps that number to a layout resource. Strings become the
 * header row, and message view models become sent or received rows.
 */
using MvvmCross.DroidX.RecyclerView.ItemTemplates;

namespace TorteZa.Droid.Views
{
    public class MiGestorChatTemplateSelector : MvxTemplateSelector<object>
    {
        public override int GetItemLayoutId(int fromViewType)
        {
            switch (fromViewType)
            {
                case 0:
                    return Resource.Layout.gestor_chat_headerview_layout;
                case 1:
                    return Resource.Layout.gestor_chat_sent_message_layout;
                case 2:
                    return Resource.Layout.gestor_chat_received_message_layout;
                default:
                    return Resource.Layout.delete_layout;
            }
        }

        protected override int SelectItemViewType(object forItemObject)
        {
            if (forItemObject is string){
                return 0;
            }
            else 
            {
                var item = forItemObject as Core.ViewModels.MiGestorConversacionMensajeChatItemViewModel;
                // A message whose TipoMensaje is still the enum default gets 3, which
                // GetItemLayoutId sends to the default delete layout.
                if (item.TipoMensaje != default(Core.ViewModels.MiGestorConversacionTipoMensaje))
                {
                    if (item.EsMensajeEnviado) return 1;
                    else return 2;
                }
            }
            return 3;
        }
    }
}
