/*
 * The tag request has no members. The response adds Etiquetas to BackendResult, and the
 * constructor leaves that list null.
 */
using System.Collections.Generic;

namespace TorteZa.Core.Models
{
    public class PFMEtiquetasRequest
    {
        public PFMEtiquetasRequest()
        {
           
        }
    }

    public class PFMEtiquetasResponse : BackendResult
    {
        public PFMEtiquetasResponse()
        {
          
        }

        public List<PFMEtiqueta> Etiquetas { get; set; }
    }
}
