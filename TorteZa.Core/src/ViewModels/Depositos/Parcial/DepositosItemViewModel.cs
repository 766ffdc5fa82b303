namespace TorteZa.Core.ViewModels.Depositos.Parcial
{
    /// <summary>
    /// A deposit account of the carousel: its alias, order, number and balance.
    /// </summary>
    public class DepositosItemViewModel : ParcialBaseViewModel
    {
        public string Alias { get; set; }
        public int? Orden { get; set; }
        public string Numero { get; set; }
        public AmountViewModel Saldo { get; set; }
    }
}
