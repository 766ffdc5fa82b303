using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Fondos
{
    /// <summary>
    /// Obtiene los diferentes documentos
    /// </summary>
    public class GetDocumentosFondosResponse
    {
        /// <summary>
        /// This may be null when unset; an empty sequence and null are not the same thing.
        /// </summary>
        public IEnumerable<FondosDocumentos> Documentos { get; set; }
	}
}
