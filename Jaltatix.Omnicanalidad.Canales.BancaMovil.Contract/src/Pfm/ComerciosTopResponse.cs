/*
 * Response that lists merchant entries as PfmComercioFinanzas items, built on BaseApiResponse.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Pfm
{
    using System.Collections.Generic;
    
    public class ComerciosTopResponse : BaseApiResponse
    {
        public IEnumerable<PfmComercioFinanzas> ComerciosFinanzas { get; set; }
    }
}
