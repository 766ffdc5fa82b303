/*
 * Exposes a single amount, Importe, as a get-only double.
 */
namespace TorteZa.Core.JaltatixManagers
{
    public class OperacionAplazable
    {
        public double Importe { get; }
    }
}
