/*
 * One product, such as an account, that can be offered in a transfer, with its identifiers,
 * balances and charge currency. Only IsSelected goes through the base class's SetProperty; every
 * other member is a plain auto-property.
 */
using TorteZa.Core.ViewModels;
using TorteZa.Core.Models;

namespace TorteZa.Core.JaltatixManagers.Transferencias
{
    public class ProductoTransferencia : ParcialBaseViewModel
    {
        /// <summary>
        /// Backing field for IsSelected; assigning it directly skips SetProperty.
        /// </summary>
        private bool isSelected;

        public string Id { get; set; }
        public string Name { get; set; }
        public string DisplayNumber { get; set; }
        public string Number { get; set; }
        public string IBAN { get; set; }
        public string BIC { get; set; }
        public string NombreBeneficiario { get; set; }
        public TipoProducto Tipo { get; set; }
        public AmountViewModel Saldo { get; set; }
        public AmountViewModel SaldoDisponible { get; set; }
        public string MonedaCargo { get; set; }

        public bool IsSelected
        {
            get => isSelected;
            set => SetProperty(ref isSelected, value);
        }
    }
}
