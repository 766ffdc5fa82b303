/*
 * Holds one deposit contract for display. Each property ending in Str holds a label, and the
 * property after it holds the matching value. There is no logic here, so every value is set by
 * whoever builds the item.
 */
namespace TorteZa.Core.ViewModels.Depositos.Parcial
{
    /// <summary>
    /// One deposit contract of the selected account, each value beside the label it is shown with.
    /// </summary>
    public class ListadoDepositosItemViewModel : ParcialBaseViewModel
    {
        /// <summary>
        /// A heading for the item, with no label paired to it.
        /// </summary>
        public string Titulo { get; set; }
        public string NumeroContratoStr { get; set; }
        public string NumeroContrato { get; set; }
        public string TitularStr { get; set; }
        public string Titular { get; set; }
        public string DisponenteStr { get; set; }
        public string Disponente { get; set; }
        public string FechaContratacionStr { get; set; }
        public string FechaContratacion { get; set; }
        public string FechaVencimientoStr { get; set; }
        public string FechaVencimiento { get; set; }
        public string ImporteStr { get; set; }
        /// <summary>
        /// The only value not kept as text; it is an AmountViewModel.
        /// </summary>
        public AmountViewModel Importe { get; set; }
        public string TipoInteresStr { get; set; }
        public string TipoInteres { get; set; }
    }
}
