/*
 * Response with a sequence of PfmEtiqueta tags; EtiquetasFrecuentesResponse has an identical
 * shape.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Pfm
{
    using System.Collections.Generic;

    public class EtiquetasResponse : BaseApiResponse
    {
        public IEnumerable<PfmEtiqueta> Etiquetas { get; set; }
    }
}
