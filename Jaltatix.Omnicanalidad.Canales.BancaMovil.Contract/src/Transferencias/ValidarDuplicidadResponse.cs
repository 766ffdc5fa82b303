/*
 * Says whether the transfer counts as a duplicate, together with the BaseApiResponse fields.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Transferencias
{
    public class ValidarDuplicidadResponse : BaseApiResponse
    {
        public bool esTransferenciaDuplicada { get; set; }
    }
}
