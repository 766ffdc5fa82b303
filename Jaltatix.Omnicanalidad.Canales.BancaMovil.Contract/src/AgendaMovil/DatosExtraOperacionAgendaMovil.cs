/*
 * Extra operation data that holds a single receipt reference code string.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.AgendaMovil
{
    public class DatosExtraOperacionAgendaMovil
    {
        #region Propiedades
        public string CodigoReferenciaJustificante { get; set; }
        #endregion
    }
}
