/*
 * Request for duplicates of the listed documents, with an e-mail address and a flag choosing
 * e-mail delivery.
 */
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Correspondencia
{
    public class SolicitudDuplicadoRequest
    {
        public List<string> CodigosReferenciaCifrados { get; set; }

        public string CorreoElectronico { get; set; }

        public bool IsCorreoElectronico { get; set; }
    }
}
