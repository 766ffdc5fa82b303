
/*
 * Argument object deriving from BaseViewModelArgs that carries a single
 * DatosSeguroAutoItemViewModel.
 */
namespace TorteZa.Core.ViewModels
{
    public class ContratacionSeguroAutoDetalleViewModelArgs : BaseViewModelArgs
    {
        #region Propiedades
        public DatosSeguroAutoItemViewModel DatosSeguroAuto { get; set; }
        #endregion
        
        #region Constructores
        /// <summary>
        /// Leaves DatosSeguroAuto null until a caller assigns it.
        /// </summary>
        public ContratacionSeguroAutoDetalleViewModelArgs() { }
        #endregion
    }
}
