using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.MultiFirma
{
    /// <summary>
    /// Request para obtener contadores
    /// </summary>
    public class GetContadoresRequest
    {
        #region Propiedades

        /// <summary>
        /// Titulares
        /// </summary>
        public IEnumerable<string> Titulares { get; set; }
        #endregion Propiedades
    }
}
