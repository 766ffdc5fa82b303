/*
 * Lists phone operators as a List<Operadora>, over BaseApiResponse.
 */
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas.RecargaMovil
{
    public class ObtenerOperadorasTelefonicasResponse : BaseApiResponse
    {
        public List<Operadora> Operadoras { get; set; }
    }
}
