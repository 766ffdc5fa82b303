/*
 * Bundles a goal item, an operation identifier, an error flag and a list of percentage savings
 * entries as arguments for a view model.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas.OperacionesMetas;
using System.Collections.Generic;

namespace TorteZa.Core.ViewModels
{
    public class AgregarMetodoAhorroPorcentajeConfirmacionViewModelArgs : BaseViewModelArgs
    {
        public MetaItemViewModel Meta { get; set; }

        public string IdOperacion { get; set; }

        public bool HasError { get; set; }

        /// <summary>
        /// The internal setter lets only code in this assembly replace the list, though outside
        /// readers can still change its contents.
        /// </summary>
        public List<AhorroPorcentualIngreso> NuevosAhorrosPorcentualesIngresos { get; internal set; }
    }
}
