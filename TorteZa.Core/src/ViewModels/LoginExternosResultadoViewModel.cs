namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// End of an outside site's access through the fingerprint, once the web has returned to the
    /// site.
    /// </summary>
    public class LoginExternosResultadoViewModel : BaseViewModel
    {
    }
}
