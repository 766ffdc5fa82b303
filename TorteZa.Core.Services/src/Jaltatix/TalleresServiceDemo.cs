/*
 * Serves fixed, in-memory workshop data in the shape of the ITalleresService contract, so callers
 * get realistic responses without any remote lookup. Each public method builds a new response
 * object on every call, awaits the inherited PreExecute, and then returns that object. No request
 * argument is read, so any filter a caller sends leaves the result unchanged. The methods share no
 * fields or state, and they can be called in any order.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Auto;
using Refit;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace TorteZa.Core.Services.Jaltatix
{
    /// <summary>
    /// Gets PreExecute from BaseServiceDemo and implements ITalleresService. The Refit [Query]
    /// attributes on the parameters only mirror the interface signatures, because nothing in this
    /// class reads or serializes the requests.
    /// </summary>
    public class TalleresServiceDemo : BaseServiceDemo, ITalleresService
    {
        /// <summary>
        /// Returns three provinces in a dictionary that maps an int key to a display name. A
        /// collection initializer calls Add for each pair, so a repeated key here would throw
        /// ArgumentException when the response is built.
        /// </summary>
        public async Task<GetProvinciasResponse> GetProvincias()
        {
            var response = new GetProvinciasResponse
            {
                ListaProvincias = new Dictionary<int, string>
                {
                    { 28, "Madrid" },
                    { 29, "Málaga" },
                    { 50, "Zaragoza" }
                }
            };
            // The response is already built when PreExecute runs, but it is returned only after
            // that call completes. If PreExecute throws, the exception reaches the caller and the
            // built response is dropped.
            await base.PreExecute();
            // Task.FromResult wraps a value that is already complete, so awaiting it yields the
            // same response object at once, with no extra asynchronous work.
            return await Task.FromResult(response);
        }
        /// <summary>
        /// Returns two workshops whatever the request holds. The same two address and contact
        /// records appear in the glass, bodywork and verifier lists, and only Nombre and some
        /// coverage flags change between them.
        /// </summary>
        public async Task<GetTalleresMotosResponse> GetTalleresMotos([Query] GetTalleresMotosRequest request)
        {
            var response = new GetTalleresMotosResponse
            {
                Message = "",
                TalleresMotos = new List<Taller>()
                    {
                        new() {
                            // Both entries have FechaBaja null, IdDomicilio 1, SeguroChapa and
                            // SeguroLunas true, and SeguroGarantiaMecanica and SeguroVerificador
                            // false. They differ in Documento, street, number, Telefono,
                            // TipoDomicilio and the PuntoX/PuntoY double pair. Contador, CodPostal
                            // and NumDomicilio are strings and not numbers.
                            Id = 1,
                            CodPostal = "28410",
                            Contador = "1",
                            Documento = "98765432X",
                            Domicilio = "Calle Mayor",
                            FechaBaja = null,
                            IdDomicilio = 1,
                            Nombre = "Taller Motos Demo 1",
                            NumDomicilio = "1",
                            Poblacion = "Madrid",
                            Provincia = "Madrid",
                            RestoDomicilio = "",
                            SeguroChapa = true,
                            SeguroGarantiaMecanica = false,
                            SeguroLunas = true,
                            SeguroVerificador = false,
                            Telefono = "911111111",
                            TipoDomicilio = "tipo",
                            PuntoX = -3.6893697,
                            PuntoY = 40.459908
                        },
                        new() {
                            Id = 2,
                            CodPostal = "28410",
                            Contador = "1",
                            Documento = "12345678X",
                            Domicilio = "Calle Menor",
                            FechaBaja = null,
                            IdDomicilio = 1,
                            Nombre = "Taller Motos Demo 2",
                            NumDomicilio = "24",
                            Poblacion = "Madrid",
                            Provincia = "Madrid",
                            RestoDomicilio = "",
                            SeguroChapa = true,
                            SeguroGarantiaMecanica = false,
                            SeguroLunas = true,
                            SeguroVerificador = false,
                            Telefono = "922222222",
                            TipoDomicilio = "PROFESIONAL",
                            PuntoX = -3.6876385,
                            PuntoY = 40.4502300
                        }                   
                }
            };            
            // Keeps the same order as every other method here: build first, then await PreExecute,
            // so a failure there decides whether any data is returned.
            await base.PreExecute();
            // Hands back the freshly built list, so a caller that changes it does not affect later
            // calls.
            return await Task.FromResult(response);
        }
        /// <summary>
        /// Same two records as GetTalleresMotos, with only Nombre changed to the glass-workshop
        /// labels. The request is not used to filter them.
        /// </summary>
        public async Task<GetTalleresRoturaLunasResponse> GetTalleresRoturaLunas([Query] GetTalleresRoturaLunasRequest request)
        {
            var response = new GetTalleresRoturaLunasResponse
            {
                Message = "",
                TalleresRoturaLunas = new List<Taller>()
                    {
                        new() {
                            // Id starts at 1 again in each method, so Id is unique only within one
                            // response and not across the different workshop lists.
                            Id = 1,
                            CodPostal = "28410",
                            Contador = "1",
                            Documento = "98765432X",
                            Domicilio = "Calle Mayor",
                            FechaBaja = null,
                            IdDomicilio = 1,
                            Nombre = "Taller Lunas Demo 1",
                            NumDomicilio = "1",
                            Poblacion = "Madrid",
                            Provincia = "Madrid",
                            RestoDomicilio = "",
                            SeguroChapa = true,
                            SeguroGarantiaMecanica = false,
                            SeguroLunas = true,
                            SeguroVerificador = false,
                            Telefono = "911111111",
                            TipoDomicilio = "tipo",
                            PuntoX = -3.6893697,
                            PuntoY = 40.459908
                        },
                        new() {
                            Id = 2,
                            CodPostal = "28410",
                            Contador = "1",
                            Documento = "12345678X",
                            Domicilio = "Calle Menor",
                            FechaBaja = null,
                            IdDomicilio = 1,
                            Nombre = "Taller Lunas Demo 2",
                            NumDomicilio = "24",
                            Poblacion = "Madrid",
                            Provincia = "Madrid",
                            RestoDomicilio = "",
                            SeguroChapa = true,
                            SeguroGarantiaMecanica = false,
                            SeguroLunas = true,
                            SeguroVerificador = false,
                            Telefono = "922222222",
                            TipoDomicilio = "PROFESIONAL",
                            PuntoX = -3.6876385,
                            PuntoY = 40.4502300
                        }
                    }
            };
            // Same build, PreExecute, return order as the other methods.
            await base.PreExecute();
            return await Task.FromResult(response);
        }
        /// <summary>
        /// Returns one service entry instead of a workshop list. The response type is Servicios
        /// with only a code and a description.
        /// </summary>
        public async Task<GetTalleresServiciosResponse> GetTalleresServicios([Query] GetTalleresServiciosRequest request)
        {
            var response = new GetTalleresServiciosResponse
            {
                Message = "",
                ServiciosTalleres = new List<Servicios>()
                    {
                        new() {
                            // CodigoServicio is stored as a string, so a caller comparing it to a
                            // number has to convert it first.
                            CodigoServicio = "2000022",
                            Descripcion = "Limpieza"
                        }
                    }
            };

            // As in the other methods, any exception from PreExecute means the service list is
            // never returned.
            await base.PreExecute();
            // Returns the single-entry list that was built above.
            return await Task.FromResult(response);
        } 
        /// <summary>
        /// The method name says vehicles while the request and response types say Carroceria, and
        /// the list is exposed as TalleresVehiculos. A caller reading this result must use that
        /// property name.
        /// </summary>
        public async Task<GetTalleresCarroceriaReponse> GetTalleresVehiculosCarroceria([Query] GetTalleresCarroceriaRequest request)
        {
            var response = new GetTalleresCarroceriaReponse
            {
                Message = "",
                TalleresVehiculos = new List<Taller>()
                    {
                        new() {
                            // Record values match the motorbike list except Nombre, so only the
                            // name tells bodywork entries apart from the others.
                            Id = 1,
                            CodPostal = "28410",
                            Contador = "1",
                            Documento = "98765432X",
                            Domicilio = "Calle Mayor",
                            FechaBaja = null,
                            IdDomicilio = 1,
                            Nombre = "Taller Carrocería Demo 1",
                            NumDomicilio = "1",
                            Poblacion = "Madrid",
                            Provincia = "Madrid",
                            RestoDomicilio = "",
                            SeguroChapa = true,
                            SeguroGarantiaMecanica = false,
                            SeguroLunas = true,
                            SeguroVerificador = false,
                            Telefono = "911111111",
                            TipoDomicilio = "tipo",
                            PuntoX = -3.6893697,
                            PuntoY = 40.459908
                        },
                        new() {
                            Id = 2,
                            CodPostal = "28410",
                            Contador = "1",
                            Documento = "12345678X",
                            Domicilio = "Calle Menor",
                            FechaBaja = null,
                            IdDomicilio = 1,
                            Nombre = "Taller Carrocería Demo 2",
                            NumDomicilio = "24",
                            Poblacion = "Madrid",
                            Provincia = "Madrid",
                            RestoDomicilio = "",
                            SeguroChapa = true,
                            SeguroGarantiaMecanica = false,
                            SeguroLunas = true,
                            SeguroVerificador = false,
                            Telefono = "922222222",
                            TipoDomicilio = "PROFESIONAL",
                            PuntoX = -3.6876385,
                            PuntoY = 40.4502300
                        }
                    }
            };
            // PreExecute runs after construction here too, keeping every method's side effects in
            // the same order.
            await base.PreExecute();
            // Returns the two bodywork workshops unchanged by the request.
            return await Task.FromResult(response);
        } 
        /// <summary>
        /// This is the only list in which both workshops have SeguroVerificador true. The second
        /// entry also has SeguroGarantiaMecanica true and carries the Nombre "Taller Motos Demo 2",
        /// the same name used in GetTalleresMotos.
        /// </summary>
        public async Task<GetTalleresVerificadoresResponse> GetTalleresVerificadores([Query] GetTalleresVerificadoresRequest request)
        {
            var response = new GetTalleresVerificadoresResponse
            {
                Message = "",
                TalleresVerificadores = new List<Taller>()
                    {
                        new() {     
                            // The first entry has SeguroGarantiaMecanica false and the second has
                            // it true, so this list can show a caller workshops that differ in
                            // mechanical-warranty coverage.
                            Id = 1,
                            CodPostal = "28410",
                            Contador = "1",
                            Documento = "98765432X",
                            Domicilio = "Calle Mayor",
                            FechaBaja = null,
                            IdDomicilio = 1,
                            Nombre = "Taller Verificador Demo 1",
                            NumDomicilio = "1",
                            Poblacion = "Madrid",
                            Provincia = "Madrid",
                            RestoDomicilio = "",
                            SeguroChapa = true,
                            SeguroGarantiaMecanica = false,
                            SeguroLunas = true,
                            SeguroVerificador = true,
                            Telefono = "911111111",
                            TipoDomicilio = "tipo",
                            PuntoX = -3.6893697,
                            PuntoY = 40.459908
                        },
                        new() {
                            Id = 2,
                            CodPostal = "28410",
                            Contador = "1",
                            Documento = "12345678X",
                            Domicilio = "Calle Menor",
                            FechaBaja = null,
                            IdDomicilio = 1,
                            Nombre = "Taller Motos Demo 2",
                            NumDomicilio = "24",
                            Poblacion = "Madrid",
                            Provincia = "Madrid",
                            RestoDomicilio = "",
                            SeguroChapa = true,
                            SeguroGarantiaMecanica = true,
                            SeguroLunas = true,
                            SeguroVerificador = true,
                            Telefono = "922222222",
                            TipoDomicilio = "PROFESIONAL",
                            PuntoX = -3.6876385,
                            PuntoY = 40.4502300
                        }
                    }
            };
            // Awaited after construction, like the other methods, so PreExecute runs once per call
            // before any verifier data reaches the caller.
            await base.PreExecute();
            // Returns the two verifier workshops, built anew on each call.
            return await Task.FromResult(response);
        } 
    }
}
