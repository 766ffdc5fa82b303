/*
 * Declares the contract change signature step over an empty argument type. It reports itself as a
 * non-returnable checkpoint, returns true from UsarAspaParaCancelar and keeps a PropiedadesFlat
 * field.
 */
using TorteZa.Core.Presenters;
using TorteZa.Core.Services;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario;


namespace TorteZa.Core.ViewModels
{
    public class CambiarContratoFirmaViewModelArgs : BaseViewModelArgs
    {

    }

    public class CambiarContratoFirmaViewModel : BaseReturnableWizardViewModel<CambiarContratoFirmaViewModelArgs>
    {

        private PropiedadesFlat _flat;

        protected override bool IsNonReturnableCheckpoint { get { return true; } }

        public override bool UsarAspaParaCancelar => true;

    }
}
