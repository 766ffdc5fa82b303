/*
 * Request naming the Mifid document to fetch; the id is a string here, although other Mifid types
 * hold IdDocumento as an int.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Mifid
{
    public class GetMifidDocumentoRequest
    {
        #region Propiedades

        /// <summary>
        /// Id Documento
        /// </summary>
        public string IdDocumento { get; set; }
        #endregion Propiedades
    }
}
