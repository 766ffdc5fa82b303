using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.MultiFirma
{
    /// <summary>
    /// VerMas is true when more operations exist than the page returned, so the client can ask for
    /// the next page.
    /// </summary>
    public class GetOperacionesFirmadasResponse: BaseApiResponse
    {
        #region Propiedades

        /// <summary>
        /// Operaciones
        /// </summary>
        public IEnumerable<OperacionFirmaBaseDto> Operaciones { get; set; }
        /// <summary>
        /// Indica si existe un numero de operaciones superior a mostrar por pantalla 
        /// </summary>
        public bool VerMas { get; set; }
        #endregion Propiedades
    }
}
