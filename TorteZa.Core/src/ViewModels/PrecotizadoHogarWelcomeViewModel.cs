/*
 * Loads a pre-quoted home insurance offer for the welcome step of a wizard and hands it to the
 * next step. Initialize shows an image, then LoadPrecotizado fetches the offer and the
 * home-insurance master data at the same time. CargarDatosSeguroHogarPrecotizado maps both into
 * the shared datosSegurosHogar object, resolving coded values against master-data lists and
 * building the main insured party from the user's profile. ContinuarCommand later passes that same
 * object, with _flat, to PrecotizadoHogarProteccionDatosViewModel, so Initialize has to finish
 * before continuing carries complete data.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Hogar;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Precotizados;
using TorteZa.Core.JaltatixManagers.Seguros;
using TorteZa.Core.JaltatixManagerresponse.Seguros;
using TorteZa.Core.JaltatixManagers.Usuario;
using MvvmCross;
using MvvmCross.Commands;
using System;
using System.Linq;
using System.Threading.Tasks;
using SexoAsegurado = Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Sexo;
using SexoUsuario = Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario.Sexo;

namespace TorteZa.Core.ViewModels
{
    public class PrecotizadoHogarWelcomeViewModel : BaseReturnableWizardViewModel<PrecotizadoHogarWelcomeViewModelArgs>
    {
        private PropiedadesFlat _flat;


        private byte[] _rutaImagen;
        private IMvxAsyncCommand _continuarCommand;

        /// <summary>
        /// Tells the base wizard that this step is not a non-returnable checkpoint.
        /// </summary>
        protected override bool IsNonReturnableCheckpoint => false;
        /// <summary>
        /// Holds every value mapped from the offer and master data; it is filled during Initialize
        /// and passed on unchanged by ExecuteContinuarCommand.
        /// </summary>
        private DatosSegurosHogarItemViewModel datosSegurosHogar = new DatosSegurosHogarItemViewModel();

        public PrecotizadoHogarWelcomeViewModel()
        {
        }

        /// <summary>
        /// IsBusy is cleared in finally, so the busy indicator ends whether loading succeeds or
        /// fails. Any error is passed to HandleTalvotixError with true, which is unlike the
        /// Continuar path, where false is passed.
        /// </summary>
        public override async Task Initialize()
         {
             // This call sits outside the try, so a failure in base initialization is not caught
             // by the handler below.
             await base.Initialize();         
             try
             {
                 IsBusy = true;
                 Title = GetLocalizedText("Title");
                 // The image is awaited before the offer is loaded, so if fetching the image
                 // throws, LoadPrecotizado never runs and control goes straight to the catch.
                 RutaImagen = await ObtenerImagen("segurohogarwelcome");
                 await LoadPrecotizado();
             }
             catch (Exception ex)
             {
                 await HandleTalvotixError(ex, true, "Client Operation", "", -1, "https://www.bank.example/forms/informacion");
             }
             finally
             {
                 IsBusy = false;
             }
         }
        
              
        private async Task LoadPrecotizado()
        {

            var segurosPrecotizadosManager = Mvx.IoCProvider.Resolve<ISegurosPrecotizadosManager>();
            // Both requests are started before either is awaited, so they run concurrently rather
            // than one after the other.
            var responsePrecotizadosTask = segurosPrecotizadosManager.ConsultarOfertaPrecotizadoHogar();
       
            var segurosHogarManager = Mvx.IoCProvider.Resolve<ISegurosHogarManager>();
            var responseDatosMaestrosTask = segurosHogarManager.ObtenerDatosMaestrosSeguroHogar();

            // WhenAll waits for both tasks; if either faults, the exception reaches Initialize's
            // catch. The awaits that follow only read results from tasks that have already
            // completed.
            await Task.WhenAll(responsePrecotizadosTask, responseDatosMaestrosTask);
            var responsePrecotizados = await responsePrecotizadosTask;
            var responseDatosMaestros = await responseDatosMaestrosTask;
            await CargarDatosSeguroHogarPrecotizado(responsePrecotizados, responseDatosMaestros);
        }
        /// <summary>
        /// SetProperty raises a change notification only when the new array is a different
        /// reference from the stored one.
        /// </summary>
        public byte[] RutaImagen
        {
            get { return _rutaImagen; }
            set { SetProperty(ref _rutaImagen, value); }
        }
        
        private async Task CargarDatosSeguroHogarPrecotizado(ConsultarOfertaPrecotizadosHogarResponse response, GetDatosMaestrosHogarResponse responseDatosMaestros)
        {                      
            var aseguradoPrincipal = await GetAseguradoPrincipal(response.NumTelefono, response.Email);
            datosSegurosHogar.AseguradoPrincipal = aseguradoPrincipal;

            // CapitalPropuestoContinente is copied as is, while the other capitals go through an
            // explicit int? conversion.
            if (response?.CapitalesAsegurados != null)
            {
                datosSegurosHogar.CapitalAsegurableContinenteTotalSegurValua = response.CapitalesAsegurados.CapitalPropuestoContinente;
                datosSegurosHogar.ValorContenido = (int?)response.CapitalesAsegurados.Contenido;
                datosSegurosHogar.ValorContinente = (int?)response.CapitalesAsegurados.Continente;
                datosSegurosHogar.ValorJoyasDentroCajaFuerte = (int?)response.CapitalesAsegurados.JoyasDentro;
                datosSegurosHogar.ValorJoyasFueraCajaFuerte = (int?)response.CapitalesAsegurados.JoyasFuera;
                datosSegurosHogar.ValorObjetosEspecial = (int?)response.CapitalesAsegurados.ObjetosValorEspecial;
            }

            // Master-data entries are matched by Key against the offer's code. FirstOrDefault
            // gives the default value when no key matches or when the list is null.
            var garantiasResponsabilidadCivilGeneralCapitalAsegurado = responseDatosMaestros?.ResponsabilidadesCiviles?.Where(r => r.Key == response?.CoberturasFijas?.ResponsabilidadCivil).FirstOrDefault();
            var garantiasRecomposicionEsteticaCapitalAsegurado = responseDatosMaestros?.DanyiosEsteticosContinente?.Where(r => r.Key == response?.CoberturasFijas?.RestauracionEstetica).FirstOrDefault();
            datosSegurosHogar.GarantiasResponsabilidadCivilGeneralCapitalAsegurado = garantiasResponsabilidadCivilGeneralCapitalAsegurado;
            datosSegurosHogar.GarantiasRecomposicionEsteticaCapitalAsegurado = garantiasRecomposicionEsteticaCapitalAsegurado;

            datosSegurosHogar.EsPrecotizado = response?.EsPrecotizado;
            datosSegurosHogar.NumeroPresupuesto = response?.NumeroPresupuesto;

            datosSegurosHogar.DatosPerros = response?.CoberturasOpcionales?.DatosPerros;
            datosSegurosHogar.IndemnizacionAccidente = response?.CoberturasOpcionales?.IndemnizacionAccidente;

            datosSegurosHogar.GarantiasVehiculosEmbarcacionesGarajeNumero = response?.CoberturasOpcionales?.VehiculosEmbarcacionesGaraje;
            // Comparing with true turns a null anywhere in the chain into false, so the flag is
            // true only when the offer actually carries a value.
            datosSegurosHogar.GarantiasVehiculosEmbarcacionesGaraje = response?.CoberturasOpcionales?.VehiculosEmbarcacionesGaraje.HasValue == true;

            // The flag is set only when the coverage list contains the exact string "10".
            // Whitespace or another format will not match.
            var tituloRemodelacionCoberturaOpcional = response?.ListaCoberturas?.Where(c => c == "10").FirstOrDefault();
            datosSegurosHogar.GarantiasAmpliacionTodoDanoMaterial = !string.IsNullOrEmpty(tituloRemodelacionCoberturaOpcional);


            // Works the same way as the previous check, with the exact code "8".
            var tituloAccidenteCoberturaOpcional = response?.ListaCoberturas?.Where(c => c == "8").FirstOrDefault();
            datosSegurosHogar.GarantiasAccidentesCorporales = !string.IsNullOrEmpty(tituloAccidenteCoberturaOpcional);
            
            // Conditional access short-circuits the ToString call as well, so the year stays null
            // whenever any link in the chain is null.
            datosSegurosHogar.AnoConstruccion = response?.DatosVivienda?.DatosGenerales?.AnioConstruccion.ToString();
            datosSegurosHogar.AnoRehabilitacion= response?.DatosVivienda?.DatosGenerales?.AnioRehabilitacion.ToString();
            datosSegurosHogar.MetrosConstruidosAnexos = response?.DatosVivienda?.DatosGenerales?.MetrosAnexos;
            datosSegurosHogar.MetrosConstruidos = response?.DatosVivienda?.DatosGenerales?.MetrosConstruidos;


            // Each housing attribute below is resolved by the same key lookup into its master-data
            // list.
            var calidadConstruccion = responseDatosMaestros?.CalidadesConstruccion?.Where(c => c.Key == response?.DatosVivienda?.DatosGenerales?.CalidadConstruccion).FirstOrDefault();
            datosSegurosHogar.CalidadConstruccion = calidadConstruccion;

            var materialConstruccion = responseDatosMaestros?.TiposConstruccion?.Where(c => c.Key == response?.DatosVivienda?.DatosGenerales?.TipoConstruccion).FirstOrDefault();
            datosSegurosHogar.MaterialConstruccion = materialConstruccion;

            var tipoVivienda = responseDatosMaestros?.TiposVivienda?.Where(c => c.Key == response?.DatosVivienda?.DatosGenerales?.TipoVivienda).FirstOrDefault();
            datosSegurosHogar.TipoVivienda = tipoVivienda;

            var usoVivienda = responseDatosMaestros?.UsosVivienda?.Where(c => c.Key == response?.DatosVivienda?.DatosGenerales?.UsoVivienda).FirstOrDefault();
            datosSegurosHogar.UsoVivienda = usoVivienda;
            datosSegurosHogar.NumeroBanos = response?.DatosVivienda?.DatosGenerales?.NumeroAseos;
            datosSegurosHogar.TieneAlarma = response?.DatosVivienda?.MedidasSeguridad?.AlarmaConectada;
            datosSegurosHogar.TieneCajaFuerte = response?.DatosVivienda?.MedidasSeguridad?.CajaFuerte;
            datosSegurosHogar.TieneVigilancia24h = response?.DatosVivienda?.MedidasSeguridad?.Vigilancia24H;
            datosSegurosHogar.TienePuertaBlindada = response?.DatosVivienda?.MedidasSeguridad?.PuertaBlindada;


            var tipoProteccion = responseDatosMaestros?.ProteccionesVentana?.Where(c => c.Key == response?.DatosVivienda?.MedidasSeguridad?.TipoProteccion).FirstOrDefault();
            datosSegurosHogar.ProteccionVentanasBalcones = tipoProteccion;

            datosSegurosHogar.DomicilioTipoViaDescripcion = response?.DatosVivienda?.Ubicacion?.TipoVia?.Descripcion;
            datosSegurosHogar.DomicilioTipoViaCodigo = response?.DatosVivienda?.Ubicacion?.TipoVia?.Codigo;
            // Street details are copied only when a location exists. Otherwise these properties
            // keep whatever the object already held.
            if(response?.DatosVivienda?.Ubicacion != null)
            {
                datosSegurosHogar.DomicilioNombreVia = response.DatosVivienda.Ubicacion.NombreVia;
                datosSegurosHogar.DomicilioNumero = response.DatosVivienda.Ubicacion.NumeroVia;
                datosSegurosHogar.DomicilioPiso = response.DatosVivienda.Ubicacion.RestoDomicilio;
                datosSegurosHogar.DomicilioCodigoPostal = response.DatosVivienda.Ubicacion.CodigoPostal;
                datosSegurosHogar.DomicilioPoblacion = response.DatosVivienda.Ubicacion.Localidad;
                datosSegurosHogar.DomicilioProvincia = response.DatosVivienda.Ubicacion.Provincia;
                datosSegurosHogar.DatosUbicacionSeleccionado = response.DatosVivienda.Ubicacion.DatosUbicacion;
            }

            datosSegurosHogar.Coberturas = response?.ListaCoberturas?.ToList();

            // Payment and premium fields are copied only when the offer includes a modality.
            if (response?.Modalidad != null)
            {
                datosSegurosHogar.FechaEfecto = response.Modalidad.FechaEfecto;
                datosSegurosHogar.FormaPagoSeleccionada = response.Modalidad.FormaDePago;
                datosSegurosHogar.PrimerRecibo = response.Modalidad.PrimerRecibo;
                datosSegurosHogar.ReciboSucesivo = response.Modalidad.ReciboSucesivo;
                datosSegurosHogar.TotalPoliza = response.Modalidad.TotalPoliza;
            }

            var garantiasRespCivilPerrosPeligrososCapitalAsegurado = responseDatosMaestros?.ResponsabilidadesCivilesPerros?.Where(r => r.Key == response?.CoberturasOpcionales?.DatosPerros?.CapitalAsegurado).FirstOrDefault();
            datosSegurosHogar.GarantiasRespCivilPerrosPeligrososCapitalAsegurado = garantiasRespCivilPerrosPeligrososCapitalAsegurado;

            var datosPerros = response?.CoberturasOpcionales?.DatosPerros?.Informacion?.ToList();

            // A first dog counts only if its microchip is neither null nor the literal text
            // "null". Only this branch turns on the dangerous-dogs liability flag.
            if (datosPerros != null && datosPerros.Any() && datosPerros[0].Microchip != null && datosPerros[0].Microchip != "null")
            {
                datosSegurosHogar.GarantiasPrimerPerroNumeroChip = datosPerros[0].Microchip;
                datosSegurosHogar.GarantiasPrimerPerroDescripcion = datosPerros[0].Descripcion;
                datosSegurosHogar.GarantiasRespCivilPerrosPeligrosos = true;
            }
            // The Count > 1 check guards the index. A second dog fills its own chip and
            // description but does not change the liability flag.
            if (datosPerros != null && datosPerros.Any() && datosPerros?.Count > 1 && datosPerros[1].Microchip != null && datosPerros[1].Microchip != "null")
            {
                datosSegurosHogar.GarantiasSegundoPerroNumeroChip = datosPerros[1].Microchip;
                datosSegurosHogar.GarantiasSegundoPerroDescripcion = datosPerros[1].Descripcion;
            }
        }

        public async Task<AseguradoPrincipal> GetAseguradoPrincipal(string telefonoAsegurado, string emailAsegurado)
        {
            var usuarioManager = Mvx.IoCProvider.Resolve<IUsuarioManager>();
            var datosUsuario = await usuarioManager.GetDatosUsuario();

            // Surnames are split on single spaces and any piece of one character or less is
            // dropped, which also removes empty pieces left by double spaces. For example, "Ruiz
            // de Soto" gives Ruiz as the first surname and "de Soto" as the second.
            var apellidos = datosUsuario?.DatosContacto?.Apellidos?.Split(' ').Where(w => w.Length > 1);
            // With no usable piece, the first surname becomes a single space rather than null or
            // empty.
            var apellido1 = apellidos?.Any() == true ? apellidos.ElementAt(0) : " ";
            // When apellidos is null, an empty sequence is joined instead, which gives an empty
            // string.
            var apellido2 = string.Join(" ", apellidos?.Skip(1) ?? Enumerable.Empty<string>());

            // Telefono prefers the phone from the offer and falls back to the user's contact
            // phone, but Email takes only the offer's value. Any Sexo other than Hombre maps to
            // Mujer.
            return new AseguradoPrincipal()
            {
                Nombre = datosUsuario?.DatosContacto?.Nombre,
                Apellido1 = apellido1,
                Apellido2 = !string.IsNullOrEmpty(apellido2) ? apellido2 : " ",
                Direccion = datosUsuario?.DatosContacto?.Direccion,
                Domicilio = datosUsuario?.DatosContacto?.Direccion,
                CodigoPostal = datosUsuario?.DatosContacto?.CodigoPostal,
                FechaNacimiento = (DateTime)datosUsuario.DatosContacto.FechaNacimiento,
                Localidad = datosUsuario?.DatosContacto?.Localidad,
                Poblacion = datosUsuario?.DatosContacto?.Localidad,
                Provincia = datosUsuario?.DatosContacto?.Provincia,
                Telefono = telefonoAsegurado ?? datosUsuario?.DatosContacto?.Telefono,
                Email = emailAsegurado,
                Sexo = (datosUsuario.DatosContacto.Sexo == SexoUsuario.Hombre ? SexoAsegurado.Hombre : SexoAsegurado.Mujer)
            };
            
        }

        public IMvxAsyncCommand ContinuarCommand
        {
            get { 
                // The command is created on first access and then reused. Its can-execute check
                // always returns true, so it is always enabled.
                return _continuarCommand ??= new MvxAsyncCommand(async () =>
                {
                    await ExecuteContinuarCommand();
                }, () => CanExecuteContinuarCommand()
                ); }
        }

        private async Task ExecuteContinuarCommand()
        {
            try
            {
                // The same datosSegurosHogar instance filled during Initialize is what the next
                // step receives.
                var args = new PrecotizadoHogarProteccionDatosViewModelArgs()
                {
                    DatosSegurosHogar = datosSegurosHogar,
                    Flat = _flat
                };
                await _navigationService.Navigate<PrecotizadoHogarProteccionDatosViewModel, PrecotizadoHogarProteccionDatosViewModelArgs>(args);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation", "", -1, "https://www.bank.example/forms/informacion");
            }
        }

        private bool CanExecuteContinuarCommand()
        {
            return true;
        }

        /// <summary>
        /// Going back closes this view model through the navigation service.
        /// </summary>
        public override async Task OnBackNavigation()
        {
            await _navigationService.Close(this);
            return;
        }


    }

}
