/*
 * Request listing Cuentas, Entorno, Titularidad and the OperacionAsesorada items; both sequences
 * stay null unless set.
 */
using System.Collections.Generic;

namespace TorteZa.Core.Models;

public class SgvCreateProcessRequest
{
    public IEnumerable<string> Cuentas { get; set; }

    public string Entorno { get; set; }

    public string Titularidad { get; set; }

    public IEnumerable<OperacionAsesorada> OperacionesAsesoradas { get; set; }

    public SgvCreateProcessRequest()
    {
    }
}
