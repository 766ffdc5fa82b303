/*
 * Currency record with a numeric Codigo plus CodigoIso, Nombre and Simbolo strings.
 */
namespace TorteZa.Core.Models;

public class Moneda
{
    public int Codigo { get; set; }

    public string CodigoIso { get; set; }

    public string Nombre { get; set; }

    public string Simbolo { get; set; }

    public Moneda()
    {
    }
}
