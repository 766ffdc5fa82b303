/*
 * Carries no data of its own and only derives from BaseViewModelArgs through an empty constructor.
 */
namespace TorteZa.Core.ViewModels.Bizum.GestionSuscripcionCobrosDirectos
{
    public class GestionSuscripcionPagoViewModelArgs : BaseViewModelArgs
    {
        public GestionSuscripcionPagoViewModelArgs()
        {
        }
    }
}
