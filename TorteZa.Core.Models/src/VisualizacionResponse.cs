/*
 * Backend result with a duplicates flag, the list of duplicates and a document as raw bytes.
 */
using System.Collections.Generic;

namespace TorteZa.Core.Models
{
    public class VisualizacionResponse : BackendResult
    {
        public bool TieneDuplicados { get; set; }
        public List<Duplicado> Duplicados { get; set; }

        public byte[] Documento { get; set; }

    }
}
