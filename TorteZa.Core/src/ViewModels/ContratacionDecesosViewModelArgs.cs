/*
 * Argument object that adds one settable DatosSegurosDecesosItemViewModel to BaseViewModelArgs. It
 * has the same shape as the summary screen's arguments.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Decesos;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Decesos.Contratacion;

using TorteZa.Core.Managers;
using TorteZa.Core.Models.Jaltatix;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services;

using MvvmCross.Commands;
using MvvmCross.ViewModels;

using Newtonsoft.Json;

using System.Linq.Expressions;


using Duende.IdentityModel.Client;

namespace TorteZa.Core.ViewModels
{
    public class ContratacionDecesosViewModelArgs : BaseViewModelArgs
    {
        /// <summary>
        /// Null until a caller sets it; nothing in this class checks or fills it.
        /// </summary>
        public DatosSegurosDecesosItemViewModel DatosSeguroDecesos { get; set; }

        public ContratacionDecesosViewModelArgs() : base() { }
    }
}
