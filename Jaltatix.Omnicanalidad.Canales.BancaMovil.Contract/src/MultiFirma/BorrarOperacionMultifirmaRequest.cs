/*
 * Request to delete a multisignature operation, identified here only by its operation type string.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.MultiFirma
{
    public class BorrarOperacionMultifirmaRequest
    {
        #region Propiedades

        /// <summary>
        /// Tipo de operacion
        /// </summary>
        public string TipoOperacion { get; set; }
        #endregion Propiedades
    }
}
