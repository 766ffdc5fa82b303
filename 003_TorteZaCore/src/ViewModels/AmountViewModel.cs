namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// An amount with its currency, as the screens show it.
    /// </summary>
    public class AmountViewModel
    {
        public AmountViewModel()
        {
        }

        public AmountViewModel(double amount, string currency)
        {
            AmountValue = amount;
            Currency = currency;
        }

        public double AmountValue { get; set; }

        public string Currency { get; set; }
    }
}
