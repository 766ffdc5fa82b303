/*
 * Laundering-check result: the BaseApiResponse fields plus error detail in InfoError.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Transferencias
{
    public class ControlBlanqueoTransferenciaResponse : BaseApiResponse
    {
        public InfoError InfoError { get; set; }        
    }
}
