/*
 * Has the same shape as EtiquetasResponse, a sequence of PfmEtiqueta, used here for frequent tags.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Pfm
{
    using System.Collections.Generic;

    public class EtiquetasFrecuentesResponse : BaseApiResponse
    {
        public IEnumerable<PfmEtiqueta> Etiquetas { get; set; }
    }
}
