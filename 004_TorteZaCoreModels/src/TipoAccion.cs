namespace TorteZa.Core.Models
{
    /// <summary>
    /// How the app opens the target of an Accion: in its own web view, in the external browser,
    /// as one of its pages, as a phone call or through another app.
    /// </summary>
    public enum TipoAccion
    {
        InternalWeb,
        ExternalWeb,
        InternalPage,
        Phone,
        ExternalAppCall
    }
}
