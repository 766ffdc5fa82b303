using System.Collections;
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.MultiFirma
{
    /// <summary>
    /// Counters for the calling user, plus one OperacionTitular for each other requested holder, as
    /// listed in GetContadoresRequest.Titulares.
    /// </summary>
    public class GetContadoresResponse : BaseApiResponse
    {
        #region Propiedades

        /// <summary>
        /// Usuario
        /// </summary>
        public string Usuario { get; set; }

        /// <summary>
        /// Operaciones propias
        /// </summary>
        public int OperacionesUsuario { get; set; }

        /// <summary>
        /// Operaciones a usuarios tuteladas por el usuario
        /// </summary>
        public int OperacionesAjenasUsuario { get; set; }

        /// <summary>
        /// Contadores del resto de titulares
        /// </summary>
        public IEnumerable<OperacionTitular> OperacionesTitulares { get; set; }
        #endregion Propiedades
    }
}
