/*
 * Holds ClavePIVAL, Sentido and an int Importe, so the amount is a whole number with no fractional
 * part.
 */
namespace TorteZa.Core.Models;

public class OperacionAsesorada
{
    public string ClavePIVAL { get; set; }

    public string Sentido { get; set; }

    public int Importe { get; set; }

    public OperacionAsesorada()
    {
    }
}
