/*
 * Carries a loan's number and name; EsPrestamoIts can be set only from within this assembly.
 */
using TorteZa.Core.ViewModels;

namespace TorteZa.Core.ViewModels
{
    public class PrestamoDetailViewModelArgs : BaseViewModelArgs
    {
        public string Numero { get; set; }
        public string Nombre { get; set; }
        public bool EsPrestamoIts { get; internal set; }
    }
}
