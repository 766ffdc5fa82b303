/*
 * Plain property bag for one pension plan row: string id, names and code, plus an AmountViewModel
 * balance.
 */
namespace TorteZa.Core.ViewModels
{
    public class PlanPensionesListItem
    {
        public string Id { get; set; }

        public string Nombre { get; set; }

        public AmountViewModel Saldo { get; set; }

        public string Codigo { get; set; }

        public string NombreAbreviado { get; set; }
    }
}
