
namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Counter and icon data for the inbox tile; it carries no behaviour.
    /// </summary>
    public class InboxCardViewModel : ParcialBaseViewModel
    {
        /// <summary>
        /// Icono de la tarjeta
        /// </summary>
        public string Icon { get; set; }

        /// <summary>
        /// Número de Mensajes
        /// </summary>
        public int BadgeValue { get; set; }

        /// <summary>
        /// Mensaje 'Nuevos mensajes'
        /// </summary>
        public string NewItemsMessage { get; set; }

        /// <summary>
        /// Nuevos Mensajes
        /// </summary>
        public int NewItems { get; set; }
    }
}
