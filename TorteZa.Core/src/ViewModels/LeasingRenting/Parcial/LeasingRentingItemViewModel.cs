namespace TorteZa.Core.ViewModels.LeasingRenting.Parcial
{
    /// <summary>
    /// A leasing or renting contract of the carousel; ClaseCuenta tells which of the two it is.
    /// </summary>
    public class LeasingRentingItemViewModel : ParcialBaseViewModel
    {
        public string Alias { get; set; }
        public string Numero { get; set; }
        public string ClaseCuenta { get; set; }
        public AmountViewModel Saldo { get; set; }
    }
}
