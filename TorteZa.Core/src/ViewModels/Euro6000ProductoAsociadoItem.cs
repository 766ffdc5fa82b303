using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Euro6000Plus;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// The product linked to Euro 6000 Plus: an account (by its IBAN) or a card (by its PAN).
    /// </summary>
    public class Euro6000ProductoAsociadoItem
    {
        public string Iban { get; set; }
        public string Pan { get; set; }
        public string Alias { get; set; }
        public TipoProductoEuro6000 TipoProductoEuro6000 { get; set; }
    }
}
