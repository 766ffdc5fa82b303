/*
 * Wraps an account for a selectable list: one constructor copies alias, IBAN and capital balance
 * from a CuentaItemViewModel, and the selection command is assigned from outside without any
 * change notification.
 */
using MvvmCross.Commands;

namespace TorteZa.Core.ViewModels
{
    public class CorreosCashCuentaListItemViewModel : ParcialBaseViewModel
    {
        string _alias;
        string _iban;
        AmountViewModel _saldo;
        IMvxCommand<SelectableItemViewModel<CorreosCashCuentaListItemViewModel>> _seleccionarCuentaCommand;

        public CorreosCashCuentaListItemViewModel() { }

        public CorreosCashCuentaListItemViewModel(CuentaItemViewModel cuenta)
        {
            Alias = cuenta.Alias;
            IBAN = cuenta.Iban;
            Saldo = cuenta.SaldoCapital;
        }

        public string Alias { get => _alias; set => SetProperty(ref _alias, value); }
        public string IBAN { get => _iban; set => SetProperty(ref _iban, value); }
        /// <summary>
        /// Also notifies SaldoStr, which is computed from Saldo; it is null while Saldo is null,
        /// else the localized label followed by the amount.
        /// </summary>
        public AmountViewModel Saldo { get => _saldo; set { SetProperty(ref _saldo, value); RaisePropertyChanged(nameof(SaldoStr)); } }
        public string SaldoStr => Saldo == null ? null : $"{GetLocalizedText(nameof(Saldo))} {Saldo}";

        public IMvxCommand<SelectableItemViewModel<CorreosCashCuentaListItemViewModel>> SeleccionarCuentaCommand { get => _seleccionarCuentaCommand; set => _seleccionarCuentaCommand = value; }
    }
}
