/*
 * Holds the DatosSeguro object that is passed in as a screen's navigation input.
 */
namespace TorteZa.Core.ViewModels
{
    public class ContratacionSegurosVidaAppCondicionesViewModelArgs : BaseViewModelArgs
    {
        public DatosSeguroItemViewModel DatosSeguro { get; set; }
    }
}
