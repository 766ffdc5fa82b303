/*
 * Plain data holder for an account entry: six string properties with no change notification or
 * logic.
 */
namespace TorteZa.Core.ViewModels
{
    public class CuentaPensionesListItem
    {
        public string Id { get; set; }

        public string Alias { get; set; }

        public string Numero { get; set; }

        public string TipoCuenta { get; set; }

        public string AliasPM { get; set; }

        public string Entidad { get; set; }
    }
}
