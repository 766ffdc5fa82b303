/*
 * Assembles the insurance features of the mobile banking client. It builds a menu of the insurance
 * products the user may contract, lists the user's held insurance policies sorted by their
 * profiling order, and fetches the survey URL for an insurance type. Services come from the
 * MvvmCross IoC container at call time, except the profiling manager, which is injected through
 * the constructor. Each held policy is joined with its per-product profiling data to get its
 * display alias and sort order. Its insurance type is derived from the policy's branch and mode by
 * the private mapping at the end.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Opinator;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Perfilado;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.ReglasOperatividadCliente;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Models;
using TorteZa.Core.ViewModels;
using MvvmCross;
using MvvmCross.Localization;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using TipoSeguro = TorteZa.Core.Models.TipoSeguro;

namespace TorteZa.Core.Managers
{
    public class SegurosManager : ISegurosManager
    {

        /// <summary>
        /// Source of per-policy profiling (alias and order) used by GetSegurosRiesgoCyvelin.
        /// </summary>
        private readonly IPerfiladoManager _perfiladoManager;

        public SegurosManager(IPerfiladoManager perfiladoManager)
        {
            _perfiladoManager = perfiladoManager;
        }

        /// <summary>
        /// Each entry is added only when the operations manager permits its rule, always in the
        /// fixed order Auto, Hogar, Dental, Decesos, Salud, then Vida, and the list is empty if no
        /// rule passes. Example: with only SeguroHogar and SeguroSalud permitted, the result holds
        /// two entries, Hogar then Salud.
        /// </summary>
        public async Task<IEnumerable<SeguroTipoSeleccionMenuViewModel>> ListadoSegurosContratacion()
        {
            var acceso = Mvx.IoCProvider.Resolve<IOperativasManager>();

            var listado = new List<SeguroTipoSeleccionMenuViewModel>();

            if (acceso.ReglaPermitada(TipoOperativa.SeguroAuto))
            {
                // TargetViewModel is the view model type the menu opens, and LogoNombre reuses the
                // enum name of the insurance type.
                listado.Add(new SeguroTipoSeleccionMenuViewModel
                {
                    TargetViewModel = typeof(SimulacionAutoWelcomeViewModel),
                    LogoNombre = TipoSeguro.Auto.ToString(),
                    Nombre = "Seguro de Auto",
                    TipoSeguro = TipoSeguro.Auto
                });
            }
            if (acceso.ReglaPermitada(TipoOperativa.SeguroHogar))
            {
                listado.Add(new SeguroTipoSeleccionMenuViewModel
                {
                    TargetViewModel = typeof(SimulacionHogarWelcomeViewModel),
                    LogoNombre = TipoSeguro.Hogar.ToString(),
                    Nombre = "Seguro de Hogar",
                    TipoSeguro = TipoSeguro.Hogar
                });
            }
            if (acceso.ReglaPermitada(TipoOperativa.SeguroDental))
            {
                listado.Add(new SeguroTipoSeleccionMenuViewModel
                {
                    TargetViewModel = typeof(SimulacionDentalWelcomeViewModel),
                    LogoNombre = TipoSeguro.Dental.ToString(),
                    Nombre = "Seguro Dental",
                    TipoSeguro = TipoSeguro.Dental
                });
            }
            if (acceso.ReglaPermitada(TipoOperativa.SeguroDecesos))
            {
                listado.Add(new SeguroTipoSeleccionMenuViewModel
                {
                    TargetViewModel = typeof(SimulacionDecesosWelcomeViewModel),
                    LogoNombre = TipoSeguro.Decesos.ToString(),
                    Nombre = "Seguro Decesos",
                    TipoSeguro = TipoSeguro.Decesos
                });
            }
            if (acceso.ReglaPermitada(TipoOperativa.SeguroSalud))
            {
                listado.Add(new SeguroTipoSeleccionMenuViewModel
                {
                    TargetViewModel = typeof(SimulacionSaludWelcomeViewModel),
                    LogoNombre = TipoSeguro.Salud.ToString(),
                    Nombre = "Seguro de Salud",
                    TipoSeguro = TipoSeguro.Salud
                });
            }
            // The Vida entry needs two conditions: this rule and the profile flag
            // MostrarSeguroVidaPersonalDigital. If either is false, the entry is left out.
            var contratarSeguroVida = acceso.ReglaPermitada(TipoOperativa.SeguroVida);

            if (App.Usuario.Perfil.MostrarSeguroVidaPersonalDigital && contratarSeguroVida)
            {
                var resources = Mvx.IoCProvider.Resolve<IMvxTextProvider>();
                listado.Add(new SeguroTipoSeleccionMenuViewModel
                {
                    TargetViewModel = typeof(ContratacionSegurosVidaAppWelcomeViewModel),
                    LogoNombre = TipoSeguro.VIDA.ToString(),
                    Nombre = "Seguro Renrara Personal",
                    TipoSeguro = TipoSeguro.VIDA
                });
            }

            return listado;
        }

        /// <summary>
        /// Reads Cyvelin insurance products from the global position, then awaits each policy's
        /// profiling one after another, so the calls run sequentially, not in parallel.
        /// </summary>
        public async Task<IEnumerable<SeguroListItemViewModel>> GetSegurosRiesgoCyvelin()
        {
            var rules = Mvx.IoCProvider.Resolve<IPosicionGlobalManager>();
            var seguros = await rules.ObtenerProductosPorTipo(["Seguros_SEGUROS_CYVELIN"]);

            var listaSeguros = new List<KeyValuePair<int, SeguroListItemViewModel>>();

            if (seguros.Seguros != null && seguros.Seguros is not null)
            {
                foreach (var seg in seguros.Seguros.SegurosCyvelin)
                {
                    // The profiling lookup is keyed by product class, policy number and product
                    // name, and its Alias becomes the displayed name.
                    var perfilado = await _perfiladoManager.GetPerfiladoProducto(ClaseProducto.Seguro, seg.Numero, seg.NombreProducto);

                    // A null profiling Orden becomes key 0, so policies without an order sort
                    // before those with positive orders. Example: orders null, 2, 1 give keys 0,
                    // 2, 1 and the result order 0, 1, 2. OrderBy is stable, so equal keys keep the
                    // fetch order.
                    listaSeguros.Add(new KeyValuePair<int, SeguroListItemViewModel>(
                        perfilado.Orden.GetValueOrDefault(),
                        new SeguroListItemViewModel
                        {
                            Nombre = perfilado.Alias,
                            Numero = seg.Numero,
                            TipoSeguro = TryParseTipoSeguro(seg),
                            SeguroCyvelin = seg
                        }
                    ));
                }
            }

            return listaSeguros.OrderBy(x => x.Key).Select(x => x.Value).ToList();
        }

        /// <summary>
        /// Types with no case here, such as VIDA and OTROS, keep Desconocido, which is still passed
        /// to the survey manager. Whatever string it returns is handed back unchanged.
        /// </summary>
        public async Task<string> GetOpinator(TipoSeguro tipoSeguro)
        {
            var tipoEncuesta = TipoEncuestaOpinator.Desconocido;

            switch (tipoSeguro)
            {
                case TipoSeguro.Hogar:
                    tipoEncuesta = TipoEncuestaOpinator.ValoracionComercialAltaSeguroHogar;
                    break;
                case TipoSeguro.Auto:
                    tipoEncuesta = TipoEncuestaOpinator.ValoracionComercialAltaSeguroAutomovil;
                    break;
                case TipoSeguro.Salud:
                    tipoEncuesta = TipoEncuestaOpinator.ValoracionComercialAltaSeguroSalud;
                    break;
                case TipoSeguro.Decesos:
                    tipoEncuesta = TipoEncuestaOpinator.ValoracionComercialAltaSeguroDecesos;
                    break;
                case TipoSeguro.Dental:
                    // Dental maps to the pharmacy-dental survey type.
                    tipoEncuesta = TipoEncuestaOpinator.ValoracionComercialAltaSeguroFarmaciaDental;
                    break;
            }

            var rules = Mvx.IoCProvider.Resolve<IEncuestasManager>();

            var urlEncuesta = await rules.ObtenerEncuestaOpinator(tipoEncuesta);

            return urlEncuesta;
        }

        /// <summary>
        /// Maps a policy's Ramo to the app's TipoSeguro. The combined health-or-dental branch is
        /// split by the policy's Moda, and any unlisted branch yields OTROS.
        /// </summary>
        private TipoSeguro TryParseTipoSeguro(PosicionGlobalSeguroPerfiladoDto tipoSeguro)
        {
            switch (tipoSeguro.Ramo)
            {
                case Ramo.Auto:
                    return TipoSeguro.Auto;
                case Ramo.Decesos:
                    return TipoSeguro.Decesos;
                case Ramo.Hogar:
                    return TipoSeguro.Hogar;
                case Ramo.SaludODental:
                    // Exact, case-sensitive string comparison. Moda "61", "62" or "69" gives
                    // Dental, and any other value gives Salud. Moda must be non-null here, because
                    // Equals is called on it.
                    if (tipoSeguro.Moda.Equals("61") || tipoSeguro.Moda.Equals("62") || tipoSeguro.Moda.Equals("69"))
                    {
                        return TipoSeguro.Dental;
                    }
                    else
                    {
                        return TipoSeguro.Salud;
                    }
                default:
                    return TipoSeguro.OTROS;
            }
        }
    }
}
