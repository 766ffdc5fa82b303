/*
 * Returns tags as PfmEtiqueta objects, while the create request sends them as plain strings.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Pfm
{
    using System.Collections.Generic;

    public class TransaccionEtiquetaCrearResponse : BaseApiResponse
    {
        /// <summary>
        /// Devolución de las etiquetas
        /// </summary>
        public IEnumerable<PfmEtiqueta> Etiquetas { get; set; }
    }
}
