namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Configuracion
{
    /// <summary>
    /// Request para obtener las condiciones que hay que mostrar al usuario en tiempo de onboarding
    /// </summary>
    public class CondicionesDocumentosGetRequest
    {

    }
}
