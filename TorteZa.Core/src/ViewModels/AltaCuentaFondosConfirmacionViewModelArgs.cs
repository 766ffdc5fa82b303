/*
 * View model arguments: an account value string, an operation Guid and an AltaCuentaItemViewModel.
 */
using System;

namespace TorteZa.Core.ViewModels;

public class AltaCuentaFondosConfirmacionViewModelArgs : BaseViewModelArgs
{
    public string CuentaValor { get; set; } = null!;
    public Guid IdOperacion { get; set; } = new();
    public AltaCuentaItemViewModel Data { get; set; } = null!;
}
