/*
 * Request identifying a receipt by its reference code together with the kind of contact-book
 * operation.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.AgendaMovil
{
    public class ConsultaJustificanteAgendaMovilRequest
    {
        #region Propiedades
        public string CodigoReferencia { get; set; }
        /// <summary>
        /// When unset, this holds Crear, the zero member of the enum.
        /// </summary>
        public TipoOperacionAgendaMovil TipoOperacion { get; set; }
        #endregion
    }
}
