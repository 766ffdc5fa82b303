/*
 * Navigation input that carries the car insurance data the user entered.
 */
namespace TorteZa.Core.ViewModels
{
    public class ContratacionSeguroAutoDatosIntroducidosViewModelArgs : BaseViewModelArgs
    {
        public DatosSeguroAutoItemViewModel DatosSeguroAuto { get; set; }
    }
}
