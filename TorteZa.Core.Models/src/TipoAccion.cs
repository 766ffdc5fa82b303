namespace TorteZa.Core.Models
{
    /// <summary>
    /// How the app opens the target of an Accion: in its own web view, in the external browser,
    /// as one of its pages, as a phone call, through another app, by running its own command
    /// or in the mail or messaging app.
    /// </summary>
    public enum TipoAccion
    {
        InternalWeb,
        ExternalWeb,
        InternalPage,
        Phone,
        ExternalAppCall,
        DesarrollosOCommand,
        WebEmailClient,
        WebSMSClient
    }
}
