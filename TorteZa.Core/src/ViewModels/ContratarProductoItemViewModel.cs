using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Configuracion;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// A product the customer can take out: how it is shown and where its action leads.
    /// </summary>
    public class ContratarProductoItemViewModel : ParcialBaseViewModel
    {
        public string Nombre { get; set; }
        public string Imagen { get; set; }
        public TipoAccion TipoAccion { get; set; }
        public string Url { get; set; }
    }
}
