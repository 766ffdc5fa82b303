/*
 * Groups the parts of an insurance-policy detail into one object: coverage capitals, policyholder,
 * policy, dwelling and vehicle data, plus the insured people. It has only properties and no logic,
 * so any null or empty part stays as it was set.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Auto.Consultas;
using TorteZa.Core.Managers;
using MimeTypes;
using MvvmCross.Commands;
using MvvmCross.Logging;
using MvvmCross.Plugin.JsonLocalization;
using MvvmCross.ViewModels;
using Newtonsoft.Json;
using System.Collections.Generic;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Hogar;

namespace TorteZa.Core.ViewModels
{
    public class DetalleSeguroResponse
    {
        public IEnumerable<CoberturaCapitalesDto> CoberturaCapitales { get; set; }
        public DatosTomadorDto DatosTomador { get; set; }
        public DatosSeguroDto DatosSeguro { get; set; }
        public DatosViviendaDto DatosVivienda { get; set; }
        /// <summary>
        /// The setter is internal, as on ListAsegurados, so only code in this assembly can assign
        /// these two properties, unlike the public setters above.
        /// </summary>
        public DatosAutomovil DatosAutomovil { get; internal set; }
        public IEnumerable<AseguradoDto> ListAsegurados { get; internal set; }
    }
}
