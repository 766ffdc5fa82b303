/*
 * Email entry with a Principal flag; the three-argument constructor sets every property, while the
 * parameterless one leaves the strings null and Principal false.
 */
namespace TorteZa.Core.Models;

public class Email
{
    public string CuentaEmail { get; set; }

    public bool Principal { get; set; }

    public string Indicador { get; set; }

    public Email()
    {
    }

    public Email(string cuentaEmail, bool principal, string indicador)
    {
        CuentaEmail = cuentaEmail;
        Principal = principal;
        Indicador = indicador;
    }
}
