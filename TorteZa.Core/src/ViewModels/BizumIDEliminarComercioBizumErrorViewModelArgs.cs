using TorteZa.Core.ViewModels;
using MvvmCross.Commands;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum.BizumID;
using TorteZa.Core.JaltatixManagers.BizumID;
using TorteZa.Core.Presenters;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// EliminarComercioBizumErrorViewModelArgs
    /// </summary>
    public class BizumIDEliminarComercioBizumErrorViewModelArgs
    {
        /// <summary>
        /// Indica si es multiple, selecciono mas de 1 comercio
        /// </summary>
        public bool Multiple { get; set; }

        /// <summary>
        /// Concatenado de los comercios revocados que fueron exitosos en caso de error
        /// </summary>
        public string ComerciosRevocadosParcial { get; set; }
    }
}
