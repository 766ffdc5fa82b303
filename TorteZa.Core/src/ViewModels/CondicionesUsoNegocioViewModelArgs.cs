/*
 * Navigation arguments holding a single first-acceptance flag for business terms.
 */
namespace TorteZa.Core.ViewModels
{
    public class CondicionesUsoNegocioViewModelArgs : BaseViewModelArgs
    {
        public bool PrimeraVezAceptacion { get; set; }
    }
}
