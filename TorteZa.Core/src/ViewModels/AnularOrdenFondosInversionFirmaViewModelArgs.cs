/*
 * Carries the operation id, transaction id and selected fund into the order-cancellation signing
 * screen.
 */
namespace TorteZa.Core.ViewModels
{
 using System;

public class AnularOrdenFondosInversionFirmaViewModelArgs
{
	public Guid IdOperacion { get; set; }

	public string TransactionID { get; set; }

	public FondoInversionOperacionItemViewModel Fondo { get; set; }
}
}
