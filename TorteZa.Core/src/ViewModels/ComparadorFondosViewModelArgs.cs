/*
 * Holds up to three fund items as navigation arguments, each in its own property.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Fondos;
namespace TorteZa.Core.ViewModels;

public class ComparadorFondosViewModelArgs : BaseViewModelArgs
{
	public FondoItemViewModel FondoUnoSeleccionado { get; set; }
	public FondoItemViewModel FondoDosSeleccionado { get; set; }
	public FondoItemViewModel FondoTresSeleccionado { get; set; }
}
