/*
 * Response listing Mifid framework-contract tests as DocumentoContratoMarcoMifid entries, on top
 * of the base API response fields.
 */
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Mifid
{
    public class ObtenerContratosMarcoMifidResponse : BaseApiResponse
    {
        #region Propiedades
        public List<DocumentoContratoMarcoMifid> ListaContratosMarco { get; set; }
        #endregion Propiedades
    }
}
