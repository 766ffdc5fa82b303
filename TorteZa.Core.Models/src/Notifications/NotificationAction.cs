/*
 * Lists the actions a notification can request, with fixed numeric values and alias names sharing
 * earlier members' values.
 */
namespace TorteZa.Core.Models.Notifications
{
    public enum NotificationAction
    {
        NONE = 0,
        REGISTER_SECURE_DEVICE = 1,
        AUTHORIZE_PAYMENT = 2,
        PFM_ACCOUNT_MOVEMENT_DETAIL = 3,
        PFM_CARD_MOVEMENT_DETAIL = 4,
        BIZUM_PUSH = 5,
        /// <summary>
        /// Aliases equal their targets, so one switch cannot hold case labels for both an alias and
        /// its target.
        /// </summary>
        ControlDispositivosRegistroAntiguoDispositivo = REGISTER_SECURE_DEVICE,
        ComercioVerificarCompraAutorizacion = AUTHORIZE_PAYMENT,
        BizumPaymentV2 = BIZUM_PUSH
    }
}
