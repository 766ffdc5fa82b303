/*
 * Navigation argument that carries only the urgent-care flag.
 */
namespace TorteZa.Core.ViewModels
{
    public class CuadroMedicoPorLocalidadViewModelArgs : BaseViewModelArgs
    {
        public bool EsUrgencias { get; set; }
    }
}
