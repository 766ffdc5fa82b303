namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Failure screen of the life-insurance consent; like the TGSS one, its text carries the support
    /// phone, which the call command dials.
    /// </summary>
    public class ConsentimientosTalvotixVidaErrorViewModel : ConsentimientosTGSSErrorViewModel
    {
    }
}
