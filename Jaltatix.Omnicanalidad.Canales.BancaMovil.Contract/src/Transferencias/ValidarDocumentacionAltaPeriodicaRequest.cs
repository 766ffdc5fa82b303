/*
 * Asks for the documentation of a periodic-transfer setup to be validated for a list of Nicis.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Transferencias
{
    public class ValidarDocumentacionAltaPeriodicaRequest
    {  
        public IEnumerable<string> Nicis { get; set; }
    }
}
