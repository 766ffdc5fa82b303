/*
 * Response carrying a receipt as a raw byte array plus a name string, alongside the
 * BaseApiResponse fields.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.AgendaMovil
{
    public class ConsultaJustificanteAgendaMovilResponse: BaseApiResponse
    {
        #region Propiedades
        public byte[] Justificante { get; set; }
        public string Nombre { get; set; }
        #endregion
    }
}
