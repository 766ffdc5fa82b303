/*
 * Navigation arguments holding one flag whose setter is internal to this assembly.
 */
namespace TorteZa.Core.ViewModels
{
    public class BizumUltimaActividadViewModelArgs:BaseViewModelArgs
    {
        public bool TabComprasComercios { get; internal set; }
    }
}
