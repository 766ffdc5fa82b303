/*
 * EMV profile data for a request: an admission string, a count, and a table of numbered profiles
 * with text.
 */
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas.AltaModelo
{
    public class PerfilesEMVSolicitud
    {
        public string AdmitePerfilesEMV { get; set; }
        /// <summary>
        /// Stored apart from the list, so nothing here keeps it equal to the list's count.
        /// </summary>
        public int NumeroPerfilesEMV { get; set; }
        public List<AgrTablaPerfilesEMV> TablaPerfilesEMV { get; set; }

        public class AgrTablaPerfilesEMV
        {
            public int PerfilEMV { get; set; }
            public string TextoPerfil { get; set; }
        }
    }
}
