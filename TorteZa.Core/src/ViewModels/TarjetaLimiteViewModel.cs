/*
 * Plain data holder pairing a description with a limit amount and an available amount.
 */
namespace TorteZa.Core.ViewModels
{
    public class TarjetaLimiteViewModel
    {
        public string Descripcion { get; set; }

        public AmountViewModel Limite { get; set; }

        public AmountViewModel Disponible { get; set; }
    }
}
