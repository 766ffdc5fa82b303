/*
 * Top-up simulation result carrying the operation Guid, over BaseApiResponse.
 */
using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas.RecargaMovil
{
    public class SimularOperacionRecargaMovilTarjetaResponse : BaseApiResponse
    {
        public Guid IdOperacion { get; set; }
    }
}
