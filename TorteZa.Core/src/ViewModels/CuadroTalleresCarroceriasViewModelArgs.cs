/*
 * Holds the arguments handed to a view model: a display title and a
 * CuadroTalleresManager.TipoTaller value selecting the kind of workshop.
 */
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Managers;
using MvvmCross.Commands;

namespace TorteZa.Core.ViewModels
{
    public class CuadroTalleresCarroceriasViewModelArgs : BaseViewModelArgs
    {
        #region ATTRIBUTES
        public string Title { get; set; }
        public CuadroTalleresManager.TipoTaller TipoTaller { get; set; }        
        #endregion
    }
}
