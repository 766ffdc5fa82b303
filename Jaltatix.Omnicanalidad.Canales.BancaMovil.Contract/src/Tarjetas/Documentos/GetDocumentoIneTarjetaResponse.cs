/*
 * INE document response given as a sequence of print record strings rather than bytes.
 */
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas.Documentos
{
    public class GetDocumentoIneTarjetaResponse
    {
        public IEnumerable<string> RegistrosImpresion { get; set; }
    }


}
