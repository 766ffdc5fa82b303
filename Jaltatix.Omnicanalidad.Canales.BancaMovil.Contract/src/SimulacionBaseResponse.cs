/*
 * Simulation result where Error marks failure and InfoError, the second type, carries its kind, a
 * message list and a URL.
 */
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract
{
    public class SimulacionBaseResponse
    {
        public bool Error { get; set; }
        public InfoErrorSimulacion InfoError { get; set; }
    }

    public class InfoErrorSimulacion
    {
        public TipoErrorSimulacion TipoError { get; set; }
        public IEnumerable<string> Mensajes { get; set; }
        public string Url { get; set; }
    }
}
