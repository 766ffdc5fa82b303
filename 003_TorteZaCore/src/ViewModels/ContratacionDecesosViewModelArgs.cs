using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Decesos;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Decesos.Contratacion;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Decesos.Contratacion.AdministracionDePagos;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Decesos.Contratacion.Initiate;

using TorteZa.Core.Managers;
using TorteZa.Core.Models.Jaltatix;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services;
using TorteZa.Core.UI.Components;
using TorteZa.Core.UI.Validators;

using MvvmCross.Commands;
using MvvmCross.ViewModels;

using Newtonsoft.Json;

using System.Linq.Expressions;

using SeguroDecesoTomadorIgualAsegurado = Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Decesos.Contratacion.SeguroDecesoTomadorIgualAsegurado;
using SeguroDecesoTomadorDiferenteAsegurado = Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Decesos.Contratacion.SeguroDecesoTomadorDiferenteAsegurado;
using DatosAdicionalesAsegurado = Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Decesos.Contratacion.DatosAdicionalesAsegurado;
using DatosAdicionalesTomador = Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Decesos.Contratacion.DatosAdicionalesTomador;

using Duende.IdentityModel.Client;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Arguments for the main contracting screen: the contract data, passed on through the later
    /// steps.
    /// </summary>
    public class ContratacionDecesosViewModelArgs : BaseViewModelArgs
    {
        public DatosSegurosDecesosItemViewModel DatosSeguroDecesos { get; set; }

        public ContratacionDecesosViewModelArgs() : base() { }
    }
}
