/*
 * Carries the operation id, transaction id and transfer item from the detail step into the
 * signature screen.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Fondos;

namespace TorteZa.Core.ViewModels;

public class TraspasarFondoExternoInversionFirmaViewModelArgs : BaseViewModelArgs
{
    public Guid IdOperacion { get; set; }
    public string TransactionID { get; set; }
    public TraspasarFondoInversionItemViewModel Traspaso { get; set; }
}
