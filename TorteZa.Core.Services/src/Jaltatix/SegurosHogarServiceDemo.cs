/*
 * Supplies canned responses for the operations of ISegurosHogarService without contacting any
 * backend. Each method builds a fully populated response object from literals, fresh Guids and
 * offsets from the local clock. It then awaits the inherited PreExecute and returns that same
 * object. No method reads its request, id or postal code, and the class keeps no fields, so calls
 * share no state and may run in any order. Ids handed out by one method are not remembered, so
 * passing them to another method does not change what that method returns.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Hogar;
using Refit;
using System.Collections.Generic;
using System.Dynamic;
using System.Threading.Tasks;

namespace TorteZa.Core.Services.Jaltatix
{
    /// <summary>
    /// Implements ISegurosHogarService on top of BaseServiceDemo. Every public method here has the
    /// same shape: build the response, await PreExecute, then return the response through an
    /// already-completed task. A new operation should keep that order so that a PreExecute failure
    /// reaches callers the same way it does for the existing methods. No method here sets Rejected
    /// or Error to true, so callers never see a rejection from this class.
    /// </summary>
    public class SegurosHogarServiceDemo : BaseServiceDemo, ISegurosHogarService
    {
        /// <summary>
        /// Always reports the contract as signed (Firmado) and not rejected, whatever operation is
        /// passed in.
        /// </summary>
        public async Task<FinalizarSeguroHogarResponse> FinalizarSeguroHogar([Body] FinalizarOperacionRequest request)
        {
            // The response is built before PreExecute runs. If PreExecute throws, this object is
            // discarded and the exception reaches the caller, as a failed remote call would.
            var response = new FinalizarSeguroHogarResponse
            {
                EstadoFirma = global::Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.EstadoFirma.Firmado,
                Rejected = false,
                Titulo = "Operación Aceptada Correctamente",
                Mensaje = "La Operación de contratación del seguro ha sido realizada satisfactoriamente"
            };

            // The shared pre-execution step is awaited on every call. The data in this class does
            // not depend on it.
            await PreExecute();

            // Task.FromResult is already completed, so awaiting it only unwraps the response. No
            // extra asynchronous work happens here.
            return await Task.FromResult(response);
        }

        /// <summary>
        /// Each call produces a new operation id. Saving the same project twice gives two different
        /// ids.
        /// </summary>
        public async Task<GuardarProyectoSeguroHogarResponse> GuardarProyectoSeguroHogar([Body] GuardarProyectoSeguroHogarRequest request)
        {
            // Nothing here stores the generated id, so a later lookup by this id is not matched
            // against it.
            var response = new GuardarProyectoSeguroHogarResponse
            {
                IdOperacion = System.Guid.NewGuid(), 
                Rejected = false, 
                RejectedMessage = string.Empty
            };

            // The id already exists when PreExecute runs. If PreExecute throws, the caller gets
            // the exception instead and the id is lost, because nothing else holds it. The method
            // is async, so the exception is stored on the returned Task and surfaces when the
            // caller awaits it, not at the moment of the call.
            await PreExecute();

            // The caller receives the object created above, so its IdOperacion is the only copy of
            // the new id. Passing that id later to ObtenerSimulacionSeguroHogar or
            // ObtenerJustificanteSeguroHogar changes nothing, because those methods ignore their
            // id argument.
            return await Task.FromResult(response);
        }

        /// <summary>
        /// The contract types this id as a string here, while the other responses use a Guid.
        /// </summary>
        public async Task<IniciarSeguroHogarResponse> IniciarSeguroHogar([Body] IniciarSeguroHogarRequest request)
        {
            // UrlFirma is a fixed placeholder that does not depend on the request.
            var response = new IniciarSeguroHogarResponse
            {
                IdOperacion = System.Guid.NewGuid().ToString(), 
                Error = false, 
                Mensaje = string.Empty, 
                UrlFirma = "https://www.dummy.com/dummyurl",
            };

            // Same ordering as the other methods: the response is built first, then PreExecute
            // runs.
            await PreExecute();

            // The id string comes from Guid.ToString() with no format argument, which uses the
            // hyphenated "D" form: 32 hex digits plus 4 hyphens, 36 characters in all. A caller
            // that needs a Guid can get it back with Guid.Parse. Mensaje is an empty string rather
            // than null, so it can be shown without a null check.
            return await Task.FromResult(response);
        }

        /// <summary>
        /// The proposed amounts are fixed. The same figures come back for any request.
        /// </summary>
        public async Task<CapitalesPropuestosHogarResponse> ObtenerCapitalesPropuestosSeguroHogar([Body] CapitalesPropuestosHogarRequest request)
        {            
            // The continent (building) amount is 100000 and the contents amount is 340000, so
            // contents are proposed higher than the building.
            int capitalContinente = 100000;
            // Both figures are plain literals passed to the response unchanged, and nothing is
            // calculated from the request. They differ from the CapitalesAsegurados in
            // ObtenerSimulacionSeguroHogar, where Continente is 90000 and Contenido 150000,
            // although CapitalPropuestoContinente there repeats this 100000. A test that expects
            // the proposed capitals to match the saved simulation will therefore see different
            // contents figures.
            int capitalContenido = 340000;

            // Errores is an empty list rather than null, so callers can iterate it without a null
            // check.
            var response = new CapitalesPropuestosHogarResponse
            {
                ContinentePropuesto = capitalContinente,
                MobiliarioPropuesto = capitalContenido,
                Errores = new List<ItemError>(),
                Rejected = false,
                RejectedMessage = string.Empty
            };

            // Runs after the response is complete, including its empty Errores list and Rejected
            // false. If it throws, the awaiting caller gets that exception and none of the fixed
            // capitals.
            await PreExecute();

            // Returns the object built above. The Errores list is a new instance on every call, so
            // a caller that adds items to it does not affect later responses.
            return await Task.FromResult(response);
        }

        /// <summary>
        /// Returns the fixed-cover catalogue plus a short summary list.
        /// </summary>
        public async Task<GetCoberturasFijasHogarResponse> ObtenerCoberturasFijasSeguroHogar(GetCoberturasFijasHogarRequest request)
        {
            // Coberturas holds 16 entries and ResumenCoberturas holds 3. Every entry has Estado
            // true, and only code 10303 has Activo false, so filtering the full list by Activo
            // leaves 15 entries. Codes 9 and 12 carry identical InformacionExtra text. The codes
            // here, in list order, are the same 16 fixed-cover codes, in the same order, that
            // ListaCoberturas holds as strings in ObtenerSimulacionSeguroHogar. Those strings can
            // be matched to this list after parsing them to numbers.
            var response = new GetCoberturasFijasHogarResponse
            {
                Coberturas = new List<InformacionCoberturasFijasDto> 
                { 
                    new InformacionCoberturasFijasDto 
                    { 
                        // Orden runs from 1 to 16 in list order while Codigo does not, so sorting
                        // by Orden keeps this order. Entry 1244 has a null InformacionExtra and
                        // entry 10303 has an empty one with Activo false. Consumers must handle
                        // both null and empty text, and must handle inactive entries.
                        Activo = true, 
                        Codigo = 1, 
                        Descripcion = "Incendios y daños diversos", 
                        Estado = true, 
                        InformacionExtra = "Contempla las garantías de incendio, rayo, explosión, fenómenos atmosféricos, inundación; así como los actos vandálicos o malintencionados, los desperfectos ocasionados por acción de humo u hollín, el impacto de anumales y vehículos y las ondas sónicas. Ante una incidencia de la red eléctrica en tu hogar, tendrás cobertura por daños eléctricos y por la pérdida de alimentos refrigerados.", 
                        Orden = 1, 
                    }, 
                    new InformacionCoberturasFijasDto 
                    { 
                        Activo = true, 
                        Codigo = 2, 
                        Descripcion = "Daños por agua", 
                        Estado = true, 
                        InformacionExtra = "Amplia cobertura de los daños producidos por las conducciones de agua, incluye gastos de localización y reparación de escapes de agua. Se garantizan también los desatascos hasta 200€.", 
                        Orden = 2, 
                    }, 
                    new InformacionCoberturasFijasDto 
                    { 
                        Activo = true, 
                        Codigo = 4, 
                        Descripcion = "Robo, atraco y hurto", 
                        Estado = true, 
                        InformacionExtra = "A ti o a un miembro de tu familia que viva en la vivienda asegurada.", 
                        Orden = 3, 
                    }, 
                    new InformacionCoberturasFijasDto 
                    { 
                        Activo = true, 
                        Codigo = 5, 
                        Descripcion = "Roturas accidentales", 
                        Estado = true, 
                        InformacionExtra = "Daños producidor en roturas de cristales, espejos, mármoles, vitrocerámicas y placas solares.", 
                        Orden = 4, 
                    }, 
                    new InformacionCoberturasFijasDto 
                    { 
                        Activo = true, 
                        Codigo = 9, 
                        Descripcion = "Asistencia en viaje", 
                        Estado = true, 
                        InformacionExtra = "Servicio de atención permanente las 24 horas. Incluyendo la atención de un especialista si el profesional de medicina general lo considerase necesario. En el mismo teléfono podrás obtener información sobre asistencia social, centros sanitarios, centros de urgencia, farmacias de guardia, centros de vacunaciones...", 
                        Orden = 5, 
                    }, 
                    new InformacionCoberturasFijasDto 
                    { 
                        Activo = true, 
                        Codigo = 12, 
                        Descripcion = "Asistencia en el hogar", 
                        Estado = true, 
                        InformacionExtra = "Servicio de atención permanente las 24 horas. Incluyendo la atención de un especialista si el profesional de medicina general lo considerase necesario. En el mismo teléfono podrás obtener información sobre asistencia social, centros sanitarios, centros de urgencia, farmacias de guardia, centros de vacunaciones...", 
                        Orden = 6, 
                    }, 
                    new InformacionCoberturasFijasDto 
                    { 
                        Activo = true, 
                        Codigo = 16, 
                        Descripcion = "Defensa jurídica", 
                        Estado = true, 
                        InformacionExtra = "Comprende además del servicio de asesoramiento telefónico, el pago de los gastos hasta una cantidad determinada derivados de un procedimiento judicial, administrativo o arbitral relacionado con los ciertos supuestos.", 
                        Orden = 7, 
                    }, 
                    new InformacionCoberturasFijasDto 
                    { 
                        Activo = true, 
                        Codigo = 3, 
                        Descripcion = "Restauración estética", 
                        Estado = true, 
                        InformacionExtra = "De los bienes asegurados a consecuencia de un siniestro cubierto por la póliza, de continente y contenido.", 
                        Orden = 8, 
                    }, 
                    new InformacionCoberturasFijasDto 
                    { 
                        Activo = true, 
                        Codigo = 6, 
                        Descripcion = "Responsabilidad civil general", 
                        Estado = true, 
                        InformacionExtra = "Para daños a terceros, puedes asegurar hasta 60.000€. Esta cobertura garantiza el pago de las indemnizaciones por un daño o perjuicio que pudieses ocasionar a un tercero en el ámbito familiar o relacionado con el inmueble.", 
                        Orden = 9, 
                    }, 
                    new InformacionCoberturasFijasDto 
                    { 
                        Activo = true, 
                        Codigo = 18, 
                        Descripcion = "Asistencia informática", 
                        Estado = true, 
                        InformacionExtra = "Servicio de teleasistencia informática remota por el cual se llevan a cabo resolución de incidencias relacionadas con el uso particular del ordenador.Recuperación de datos informáticos en cualquier dispositivo propiedad del Asegurado cuando hayan sufrido incidentes que impidan el normal acceso a los datos contenidos en el mismo.", 
                        Orden = 10, 
                    }, 
                    new InformacionCoberturasFijasDto 
                    { 
                        Activo = true, 
                        Codigo = 24, 
                        Descripcion = "Servicio BricoCyvelin", 
                        Estado = true, 
                        InformacionExtra = "Envío de profesionales para realizar pequeños trabajos de mantenimiento y bricolaje en la vivienda asegurada.", 
                        Orden = 11, 
                    }, 
                    new InformacionCoberturasFijasDto 
                    { 
                        Activo = true, 
                        Codigo = 26, 
                        Descripcion = "Servicio ElectroCyvelin", 
                        Estado = true, 
                        InformacionExtra = "Envío de profesionales para reparaciones de electrodomésticos de línea blanca (frigorífico, congelador, lavadora, secadora, lavavajillas, cocina eléctrica o vitrocerámica, horno y/o microondas y campana extractora) que se encuentren en la vivienda asegurada.", 
                        Orden = 12, 
                    }, 
                    new InformacionCoberturasFijasDto 
                    { 
                        Activo = true, 
                        Codigo = 1244, 
                        Descripcion = "Gastos de extinción de incendios", 
                        Estado = true, 
                        InformacionExtra = null, 
                        Orden = 13, 
                    }, 
                    new InformacionCoberturasFijasDto 
                    { 
                        Activo = true, 
                        Codigo = 2297, 
                        Descripcion = "Serv. información animales compañía", 
                        Estado = true, 
                        InformacionExtra = "Servicio de información telefónica relacionado con las mascotas.", 
                        Orden = 14, 
                    }, 
                    new InformacionCoberturasFijasDto 
                    { 
                        Activo = true, 
                        Codigo = 2298, 
                        Descripcion = "Serv. información plantas y jardines", 
                        Estado = true, 
                        InformacionExtra = "Servicio de información telefónica relacionado con jardines y plantas.", 
                        Orden = 15, 
                    }, 
                    new InformacionCoberturasFijasDto 
                    { 
                        Activo = false, 
                        Codigo = 10303, 
                        Descripcion = "Hogar a mayores", 
                        Estado = true, 
                        InformacionExtra = "", 
                        Orden = 16, 
                    }, 
                },
                ResumenCoberturas = new List<InformacionCoberturasFijasDto>
                {
                    new InformacionCoberturasFijasDto 
                    { 
                        // The summary repeats codes 1, 2 and 6 with the same texts and keeps their
                        // Orden from the full list. For example, code 6 keeps Orden 9, so Orden in
                        // the summary is not contiguous.
                        Activo = true, 
                        Codigo = 1, 
                        Descripcion = "Incendios y daños diversos", 
                        Estado = true, 
                        InformacionExtra = "Contempla las garantías de incendio, rayo, explosión, fenómenos atmosféricos, inundación; así como los actos vandálicos o malintencionados, los desperfectos ocasionados por acción de humo u hollín, el impacto de anumales y vehículos y las ondas sónicas. Ante una incidencia de la red eléctrica en tu hogar, tendrás cobertura por daños eléctricos y por la pérdida de alimentos refrigerados.", 
                        Orden = 1, 
                    }, 
                    new InformacionCoberturasFijasDto 
                    { 
                        Activo = true, 
                        Codigo = 2, 
                        Descripcion = "Daños por agua", 
                        Estado = true, 
                        InformacionExtra = "Amplia cobertura de los daños producidos por las conducciones de agua, incluye gastos de localización y reparación de escapes de agua. Se garantizan también los desatascos hasta 200€.", 
                        Orden = 2,
                    },
                    new InformacionCoberturasFijasDto 
                    { 
                        Activo = true, 
                        Codigo = 6, 
                        Descripcion = "Responsabilidad civil general", 
                        Estado = true, 
                        InformacionExtra = "Para daños a terceros, puedes asegurar hasta 60.000€. Esta cobertura garantiza el pago de las indemnizaciones por un daño o perjuicio que pudieses ocasionar a un tercero en el ámbito familiar o relacionado con el inmueble.", 
                        Orden = 9, 
                    }, 
                }                
,
                Rejected = false,
                RejectedMessage = string.Empty
            };

            // PreExecute runs only after both lists have been built.
            await PreExecute();

            // The summary entries are separate objects from their twins in Coberturas, so changing
            // one does not change the other. Match summary items to the full list by Codigo, not
            // by reference.
            return await Task.FromResult(response);
        }

        /// <summary>
        /// Rejected and RejectedMessage are not set here, so they keep the response type's
        /// defaults.
        /// </summary>
        public async Task<GetCoberturasOpcionalesHogarResponse> ObtenerCoberturasOpcionalesSeguroHogar(GetCoberturasOpcionalesHogarRequest request)
        {
            // The five codes are 120, 8, 10, 11 and 17. None of them overlaps the fixed-cover
            // codes from ObtenerCoberturasFijasSeguroHogar, so a single lookup keyed on Codigo
            // across both lists stays unambiguous. Only 8 and 10 of these appear in
            // ListaCoberturas of ObtenerSimulacionSeguroHogar. No extra-information text is set on
            // these entries, unlike the fixed covers.
            var response = new GetCoberturasOpcionalesHogarResponse
            {
                Coberturas = new List<InformacionCoberturasOpcionalesDto> 
                { 
                    new InformacionCoberturasOpcionalesDto 
                    { 
                        // This list is not in Orden order. The first entry has Orden 5 and Activo
                        // false, and the next four have Orden 1 to 4. Callers that need display
                        // order must sort by Orden rather than rely on list position.
                        Activo = false, 
                        Codigo = 120, 
                        Descripcion = "DescripciónDemo", 
                        Estado = true, 
                        Orden = 5, 
                    }, 
                    new InformacionCoberturasOpcionalesDto 
                    { 
                        Activo = true, 
                        Codigo = 8, 
                        Descripcion = "Ampliación a todo daño material", 
                        Estado = true, 
                        Orden = 1, 
                    }, 
                    new InformacionCoberturasOpcionalesDto 
                    { 
                        Activo = true, 
                        Codigo = 10, 
                        Descripcion = "Accidentes corporales", 
                        Estado = true, 
                        Orden = 2, 
                    }, 
                    new InformacionCoberturasOpcionalesDto 
                    { 
                        Activo = true, 
                        Codigo = 11, 
                        Descripcion = "Vehículos y embarcaciones en garaje", 
                        Estado = true, 
                        Orden = 3, 
                    }, 
                    new InformacionCoberturasOpcionalesDto 
                    { 
                        Activo = true, 
                        Codigo = 17, 
                        Descripcion = "Resp. civil de perros peligrosos", 
                        Estado = true, 
                        Orden = 4, 
                    }, 
                },
            };

            // If this throws, the caller gets the exception and no list at all. The list is either
            // returned whole or not returned.
            await PreExecute();

            // A caller that sorts Coberturas by Orden gets codes 8, 10, 11, 17 and 120 in that
            // order. Sorting in place changes only the list the caller holds, because the next
            // call builds a new one.
            return await Task.FromResult(response);
        }

        /// <summary>
        /// Takes no arguments and returns two fixed descriptive lines.
        /// </summary>
        public async Task<GetCoberturasSeguroHogarResponse> ObtenerCoberturasSeguroHogar()
        {
            // The two lines carry no codes, so they cannot be joined to the Codigo-based lists
            // from the other cover methods. The second string is nearly the same text as the
            // InformacionExtra of fixed code 5, but nothing in the code links the two.
            var response = new GetCoberturasSeguroHogarResponse
            {
                Coberturas = new List<string>
                {
                    "Daños por incendios. Daños que se puedan producir en caso de incendio, tanto en la vivienda como en el mobiliario.",
                    "Daños producidos en roturas de cristales, espejos, mármoles, vitrocerámicas y placas solares",
                },
                Rejected = false,
                RejectedMessage = string.Empty
            };

            // This method takes no parameters, so there is nothing to validate before PreExecute
            // runs.
            await PreExecute();

            // The list always has exactly two items, so a caller that expects at least one line
            // will find one.
            return await Task.FromResult(response);
        }

        /// <summary>
        /// The id is ignored. Any id returns the same document bytes.
        /// </summary>
        public async Task<GetJustificanteSeguroHogarResponse> ObtenerJustificanteSeguroHogar([AliasAs("{idOperacion}")]System.Guid idOperacion)
        {
            // Convert.FromBase64String throws FormatException if the shared constant is not valid
            // Base64. That would happen before PreExecute runs.
            var response = new GetJustificanteSeguroHogarResponse
            {
                Justificante = System.Convert.FromBase64String(DemoConstants.FicheroDemoBase64),
                Nombre = "Justificante-Seguro-Hogar-Demo",
                Rejected = false,
                RejectedMessage = string.Empty
            };

            // The method is async, so the FormatException noted above is not thrown at the call.
            // It is stored on the returned Task and raised when the caller awaits, the same as an
            // exception from PreExecute.
            await PreExecute();

            // Justificante is a byte array decoded on this call. Nombre has no file extension, so
            // a caller saving the bytes to disk must choose one itself.
            return await Task.FromResult(response);
        }

        /// <summary>
        /// Returns the same decoded bytes and the same file name as ObtenerJustificanteSeguroHogar,
        /// but in the properties Documento and NombreDocumento. The idOperacion argument is never
        /// read, so every id gives the same document.
        /// </summary>
        public async Task<GetPrecontratoSeguroHogarResponse> ObtenerPrecontratoSeguroHogar([AliasAs("idOperacion")]System.Guid idOperacion)
        {
            // The Base64 constant is decoded again on each call, so each response owns its own
            // array and callers cannot affect one another by writing into it. The FormatException
            // rule from ObtenerJustificanteSeguroHogar applies here too, and the exception
            // surfaces when the Task is awaited.
            var response = new GetPrecontratoSeguroHogarResponse
            {                
                Documento = System.Convert.FromBase64String(DemoConstants.FicheroDemoBase64),
                NombreDocumento = "Justificante-Seguro-Hogar-Demo",                
                Rejected = false,
                RejectedMessage = string.Empty
            };

            // Nothing checks the id against an earlier SimularSeguroHogar or
            // GuardarProyectoSeguroHogar call, so unknown ids succeed as well.
            await PreExecute();

            // The task returned here is already complete once PreExecute has finished, so there is
            // no further delay before the caller sees the document.
            return await Task.FromResult(response);
        }

        /// <summary>
        /// Quote for the payment mode, built the same way for any request.
        /// </summary>
        public async Task<GetModalidadSeguroHogarResponse> ObtenerModalidadSeguroHogar([Body] GetModalidadSeguroHogarRequest request)
        {
            // FechaEfecto is local DateTime.Now plus one day, so it changes with each call and
            // each clock. The totals are consistent: 400 + 300 = 700.
            var response = new GetModalidadSeguroHogarResponse
            {
                FechaEfecto = System.DateTime.Now.AddDays(1),
                FormaDePago = FormaPagoSeguroHogar.Anual,
                PrimerRecibo = 400,
                ReciboSucesivo = 300,
                TotalPoliza = 700,
                Rejected = false,
                RejectedMessage = string.Empty,
                Errores = new List<ItemError>(),
            };

            // DateTime.Now was read while the response was built, before this await, so
            // FechaEfecto reflects the moment of the call and not the moment PreExecute finishes.
            // For a call at 23:30 local time, FechaEfecto is 23:30 on the next day, with
            // DateTimeKind Local.
            await PreExecute();

            // The caller gets FormaDePago Anual with two different receipt amounts, 400 and then
            // 300, so the first receipt is the larger one.
            return await Task.FromResult(response);
        }

        /// <summary>
        /// The postal code is ignored. Every code resolves to the same province.
        /// </summary>
        public async Task<GetProvinciaHogarResponse> ObtenerProvinciaSeguroHogar([AliasAs("codigoPostal")]string codigoPostal)
        {
            // All three province fields are strings, so a two-digit code such as "29" or "01"
            // keeps its exact text. Compare province codes as strings, not as numbers. The
            // postal-code argument is never read, so no lookup happens and unknown or malformed
            // codes do not fail.
            var response = new GetProvinciaHogarResponse
            {
                Provincia = new ProvinciaHogar
                {
                    AbreviaturaProvincia = "MA",
                    CodigoProvincia = "29",
                    NombreProvincia = "MÁLAGA",
                },             
                Rejected = false,
                RejectedMessage = string.Empty
            };

            // Runs after the fixed province is set. The codigoPostal argument is not validated
            // before or after this call.
            await PreExecute();

            // Returns the ProvinciaHogar object created for this call, which no other call shares.
            return await Task.FromResult(response);
        }

        /// <summary>
        /// Two saved simulations for the same Dni. Their effect dates are one and three days ahead.
        /// </summary>
        public async Task<GetSimulacionesSeguroHogarResponse> ObtenerSimulacionesSeguroHogar()
        {
            // Both ids are generated fresh on each call, so ids from one call never match ids from
            // another call.
            var response = new GetSimulacionesSeguroHogarResponse
            {
                Simulaciones = new List<DatosBasicosSimulacionHogar>
                {
                    new DatosBasicosSimulacionHogar
                    {
                        // Both entries share this Dni. Grouping by Dni yields a single person with
                        // two simulations.
                        Dni = "12345678X",
                        FechaEfecto = System.DateTime.Now.AddDays(1),
                        FechaSimulacion = System.DateTime.Now,
                        IdOperacion = System.Guid.NewGuid()
                    },
                    new DatosBasicosSimulacionHogar
                    {
                        Dni = "12345678X",
                        FechaEfecto = System.DateTime.Now.AddDays(3),
                        FechaSimulacion = System.DateTime.Now,
                        IdOperacion = System.Guid.NewGuid()
                    }
                },
                Rejected = false,
                RejectedMessage = string.Empty
            };

            // DateTime.Now is read separately for each date, so the two FechaSimulacion values,
            // and each one against its FechaEfecto, can differ by a few ticks. Code that groups or
            // compares these simulations should compare dates, not exact instants. The two effect
            // dates stay about two days apart: now plus 1 day and now plus 3 days.
            await PreExecute();

            // The simulations come back in list order, with the one taking effect sooner first, so
            // sorting by FechaEfecto keeps that order.
            return await Task.FromResult(response);
        }

        /// <summary>
        /// The id is ignored. Any id returns this same simulation.
        /// </summary>
        public async Task<GetSimulacionSeguroHogarResponse> ObtenerSimulacionSeguroHogar([AliasAs("idOperacion")]System.Guid idOperacion)
        {
            // These amounts fill both the insured-capitals block and the accident cover below.
            int joyasDentro = 1000;
            // Jewels kept outside the home are insured for 5000, five times the 1000 for jewels
            // inside.
            int joyasFuera = 5000;
            // This 10000 feeds only CoberturasOpcionales.IndemnizacionAccidente, and the two jewel
            // amounts feed only CapitalesAsegurados. Changing one of these locals changes exactly
            // one property in the response.
            int indemnizacionPorAccidente = 10000;

            // Within Modalidad the totals add up: 400 + 200 = 600. Its FechaEfecto is one day in
            // the past, unlike the effect dates in ObtenerModalidadSeguroHogar.
            var response = new GetSimulacionSeguroHogarResponse
            {
                NombreProyecto = "Seguro de hogar",
                CapitalesAsegurados = new CapitalesAsegurados
                {
                    CapitalPropuestoContinente = 100000,
                    Contenido = 150000,
                    Continente = 90000,
                    JoyasDentro = joyasDentro,
                    JoyasFuera = joyasFuera,
                    ObjetosValorEspecial = 12000,
                },
                CoberturasFijas = new CoberturasFijasDto
                {
                    ResponsabilidadCivil = ResponsabilidadCivil.EbitoFamiliarEnmpresaCuencaMineraFianzasSubsidiario600,
                    RestauracionEstetica = DanyosEsteticosContinente.MayoresDeDiezAnyos2500,
                },
                CoberturasOpcionales = new CoberturasOpcionalesDto
                {
                    DatosPerros = new CoberturaDatosPerrosDto
                    {
                        CapitalAsegurado = ResponsabilidadCivilPerros.EbitoFamiliarOControlDeFuerzaMayor300,
                        Informacion = new List<DatosPerro>
                        {
                            new DatosPerro
                            {                                
                                // Two dogs are listed. Microchip is held as a string, so long
                                // digit runs keep their leading digits and cannot overflow.
                                Descripcion = "Pastor Alemán",
                                Microchip = "123455577585888858858",
                            },
                            new DatosPerro
                            {                                
                                Descripcion = "San Bernardo",
                                Microchip = "1234333334445888858858",
                            }
                        },
                    },
                    IndemnizacionAccidente = indemnizacionPorAccidente,
                    VehiculosEmbarcacionesGaraje = 2,
                },
                ListaCoberturas = new List<string>
                {
                    "1",      // Cobertura fija Incendios y daños diversos
                    "2",      // Cobertura fija Daños por agua
                    "4",      // Cobertura fija Robo, atraco y hurto
                    "5",      // Cobertura fija Roturas accidentales
                    "9",      // Cobertura fija Asistencia en viaje
                    "12",     // Cobertura fija Asistencia en el hogar
                    "16",     // Cobertura fija Defensa jurídica
                    "3",      // Cobertura fija Restauración estética
                    "6",      // Cobertura fija Responsabilidad civil general
                    "18",     // Cobertura fija Asistencia informática
                    "24",     // Cobertura fija Servicio BricoCyvelin
                    "26",     // Cobertura fija Servicio ElectroCyvelin
                    "1244",   // Cobertura fija Gastos de extinción de incendios
                    "2297",   // Cobertura fija Serv. información animales compañía
                    "2298",   // Cobertura fija Serv. información plantas y jardines
                    "10303",  // Cobertura fija Hogar a mayores
                    "8",      // Cobertura opcional Ampliación a todo daño material
                    "10",     // Cobertura opcional Accidentes corporales
                },
                Modalidad = new ModalidadDto
                {
                    FechaEfecto = System.DateTime.Now.AddDays(-1),
                    FormaDePago = FormaPagoSeguroHogar.Anual,
                    PrimerRecibo = 400,
                    ReciboSucesivo = 200,
                    TotalPoliza = 600
                },                
                DatosVivienda = new DatosInmuebleHogar
                {
                    DatosGenerales = new DatosVivienda
                    {
                        CalidadConstruccion = SegurValuaCommonDto.TipoCalidadViviendaDto.Alta,
                        AnioConstruccion = 1112,
                        AnioRehabilitacion = 1111,
                        MetrosAnexos = 200,
                        MetrosConstruidos = 180,
                        NumeroAseos = 2,
                        TipoConstruccion = global::Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Hogar.TipoConstruccion.LadrilloPiedraTotalidad,
                        TipoVivienda = SegurValuaCommonDto.TipoViviendaDto.Atico,
                        UsoVivienda = SegurValuaCommonDto.UsoViviendaDto.PrimeraResidenciaPropiedad
                    },
                    MedidasSeguridad = new MedidasSeguridad
                    {
                        AlarmaConectada = true,
                        CajaFuerte = true,
                        PuertaBlindada = true,
                        TipoProteccion = TipoProteccionVentana.Tres
                    },
                    Ubicacion = new Ubicacion
                    {
                        CodigoPostal = "12345",
                        Localidad = "MALAGA",
                        Provincia = "MALAGA",
                        TipoVia = new global::Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.TipoVia
                        {
                            // The code "CL" also appears in the street-type catalogue returned by
                            // ObtenerDatosMaestrosSeguroHogar, so a lookup by code finds it.
                            Codigo = "CL",
                            Descripcion = "Calle"
                        },
                        NombreVia = "Demo",
                        NumeroVia = "3",
                        RestoDomicilio = "1ºC",
                        DatosUbicacion = SegurValuaCommonDto.UbicacionDto.NucleoUrbano
                    }
                },
                Rejected = false,
                RejectedMessage = string.Empty
            };

            // PreExecute runs after the full nested simulation has been built.
            await PreExecute();

            // Several values here match entries returned by ObtenerDatosMaestrosSeguroHogar. The
            // ResponsabilidadCivil value is the one labelled "600.000 €", the RestauracionEstetica
            // value is the one labelled "2500 €", and the dog-liability value is the one labelled
            // "300.000 €" in the dog list. Separately, the postal code "12345" equals the one
            // returned by ConsultarDomicilioInmuebleSeguroHogar. If the catalogues change, update
            // these values too, or looking up a label by enum value will fail.
            return await Task.FromResult(response);
        }

        /// <summary>
        /// Like GuardarProyectoSeguroHogar, this returns only a fresh Guid id and success flags.
        /// The simulation request is never read, so nothing in it can make the call fail or change
        /// the answer.
        /// </summary>
        public async Task<SimularSeguroHogarResponse> SimularSeguroHogar([Body] SimularSeguroHogarRequest request)
        {
            // The id is not stored anywhere. ObtenerSimulacionSeguroHogar returns its fixed
            // simulation for this id as for any other, and ObtenerSimulacionesSeguroHogar lists
            // two new ids instead of this one.
            var response = new SimularSeguroHogarResponse()
            {
                IdOperacion = System.Guid.NewGuid(),
                Rejected = false,
                RejectedMessage = string.Empty                
            };

            // The Guid is created before this await, so it is generated even when PreExecute
            // throws. In that case it simply never reaches the caller.
            await PreExecute();

            // Each call yields a different IdOperacion, so two simulations of the same request get
            // two ids.
            return await Task.FromResult(response);
        }

        /// <summary>
        /// Reference data for the home-insurance forms: document links, legal texts, and option
        /// lists for each field.
        /// </summary>
        public async Task<GetDatosMaestrosHogarResponse> ObtenerDatosMaestrosSeguroHogar()
        {
            // Spaces in this file name are already percent-encoded as %20, so the string can be
            // used as a URI as it stands. Encoding it again would turn each %20 into %2520.
            var urlDocCondiciones = "https://docs.example/htmanuncio/Condiciones%20de%20tratamiento%20de%20datos%20y%20publicidad.pdf";
            // Assigned to UrlDocumentoInformacionPreviaContrato below. The local names do not
            // match the response property names one for one, so trace each link through the
            // assignments and not through the names.
            var urlDocInformacionContrato = "http://docs.example/htmanuncio/previacaserhogar.pdf";
            // Goes to UrlDocumentoCoberturas. Like the first link, its path contains spaces
            // already encoded as %20.
            var urlDocCoberturas = "https://docs.example/htmanuncio/Coberturas%20seguro%20hogar.pdf";
            // Goes to UrlDocumentoDocumentosCondicionesParticularesGeneralesEspeciales, the
            // property with the longest name, and not to any property named after the local
            // variable.
            var urlDocCondicionesPrograma = "http://docs.example/htmanuncio/nm619995a.pdf";

            // The legal texts use <br/> for line breaks, so the client must render them as HTML
            // rather than plain text.
            var textoTratamientoDatosPersonales = @"Talvotix Mediación tratará sus datos, en nombre y por cuenta de la Compañía Aseguradora con la que ha celebrado un Contrato de Agencia, para realizar todos los trámites y gestiones relacionados con la mediación de esta póliza.<br/> <br/>La Compañía Aseguradora es la entidad responsable de sus datos, teniendo la Mediadora la consideración de su encargada del tratamiento.<br/>Talvotix como red de distribución de la Mediadora comunicará a la Mediadora y a la Compañía Aseguradora sus datos personales que sean necesarios para realizar todos los trámites (previos, simultáneos y posteriores) relativos a la contratación del seguro referenciado.<br/>Los datos personales que se faciliten a la Aseguradora, a través de la Mediadora, necesarios para poder suscribir, en su caso, la correspondiente póliza de seguro, serán utilizados para la gestión de la relación contractual.<br/>La base legal que permite el tratamiento de los Datos Personales proporcionados, para la finalidad señalada en el apartado anterior, es el cumplimiento del contrato y se conservarán, por la Mediadora, como encargada del tratamiento, durante el periodo de vigencia de la relación contractual del cliente y el plazo de prescripción de las acciones legales derivadas del contrato, finalizados los cuales, la mediadora no conservará ningún Dato Personal.";

            // Goes to TextoTratamientoDatosPersonalesPrecotizado, a separate property from the
            // text above. These are verbatim strings, where only a double quote would need
            // doubling; none appear, so the text is stored exactly as written. This text ends with
            // two <br/> tags, so a renderer shows blank space after it, while the text above ends
            // with none.
            var textoTratamientoDatosPersonalesPrecotizado = @"Talvotix Banco S.A. (en adelante Talvotix), le informa que sus datos de carácter personal serán almacenados en un fichero cuyo responsable es Talvotix, destinataria de la información, ubicado en su sede social (Calle Ejemplo, 1 00000 Ciudad), para tramitar la presente solicitud, y con fines publicitarios y de prospección comercial, de forma que Talvotix pueda dirigirle ofertas, de forma general o adaptadas a su específico perfil comercial, de todos aquellos productos y servicios de Talvotix, de los producots, servicios y actividades de las entidades del grupo Talvotix cuya actividad figura en el tablón de anuncios existente en cada una de las oficinas de Talvotix y en la web www.banco.example, de todas las promociones comerciales que realice Talvotix de productos propios y de otras empresas y de los servicios y actividades realizadas, promovidas o patrocinadas por, la Fundación Bancaria Talvotix, la Entidad Social Norte, Entidad Social Sur y la Entidad Social Este.<br/><br/>El abajo firmante autoriza el tratamiento de sus datos personales suministrados para las finalidades señaladas. El abajo firmante queda notificado y consiente expresamente que, en este acto, todos sus datos (actuales y futuros) son comunicados a las entidades del grupo Talvotix, cuya razón social, tipo de actividad y domicilio figuran en el tablón de anuncios existente en cada una de las oficinas de Talvotix y en www.banco.example.<br/><br/>En el caso de que nuevas entidades se integren en el grupo Talvotix, la comunicaciñón se producirá transcurrido un mes desde la inclusión de la entidad en el citado Tablón de Anuncios, de los que el abajo firmante queda enterado y consiente expresamente. Igualmente, el abajo firmante consiente y queda notificado de que, en este caso (o, caso de no tener vinculación con aquellas entidades, en el momento en que solicite o formalice con aquellas cualquier operación, servicio o actividad), son comunicados a Talvotix todos sus datos de carácter personal que obran en el fichero de todas aquellas entidades. La finalidad de estas cesiones es la de recibir información publicitaria y promocional de los productos, servicios y actividades de cada una de las entidades del grupo Talvotix, la de asegurar el buen fin de las operaciones con el grupo Talvotix y permitir el inicio, desarrollo e incremento de la relación negocial con el grupo Talvotix.<br/><br/>El abajo firmante presta su consentimiento expreso tanto a Talvotix, como a las entidades del grupo Talvotix cesionarias, para que puedan remitirle o dirigirle cualquier comunicación comercial o publicitaria, a través del correo electrónico o de cualquier otro medio de comunicación electrónica equivalente (e-mail, SMS…) así como por medios no electrónicos (correo postal, teléfono…).<br/><br/>Del mismo modo, el abajo firmante queda notificado y consiente expresamente que, en este acto, todos sus datos (actuales y futuros) son comunicados a la Fundación Bancaria Talvotix, la Entidad Social Norte, Entidad Social Sur y Entidad Social Este, cuyo domicilio y actividad figuran en el Tablón de Anuncios existente en todas las oficinas del Grupo Talvotix y en www.banco.example, con la exclusiva finalidad de recibir información sobre las actividades y servicios realizadas por estas entidades a través del correo electrónico o de cualquier otro medio de comunicación electrónica equivalente (e-mail, SMS,…) así como medios no electrónicos (correo postal, teléfono,…).<br/><br/>Así mismo el abajo firmante queda notificado y consiente expresamente que, en este acto, sus datos personales (número de identificación fiscal, parentesco, sexo, fecha de nacimiento y nombre y apellidos) así como los del resto de intervinientes en caso de haberlos, son comunicados a la Compañía Aseguradora: CAJA DE SEGUROS REUNIDOS, Compañía de Seguros y Reaseguros, S.A. CYVELIN CIF: A-28013050, con sede social en Avda. de Burgos, 109 - 28050 Madrid, para la gestión y tramitación de su petición.<br/><br/>Le informamos, asimismo, que puede ejercer sus derechos de revocación, acceso, oposición, recitificación y cancelación de sus datos personales incluidos en los ficheros de Talvotix y en los ficheros del resto de las entidades del grupo Talvotix, dirigiéndose por escrito, acreditando su identidad, al Servicio de Atención al Cliente del Grupo Talvotix (Calle Ejemplo, 1 00000 Ciudad) o a atencioncliente@banco.example y respoecto de las fundaciones expresadas, en su domicilio social.<br/><br/>";

            // Goes to TextoDetallePresupuestoPrecotizado. The validity period and tax rate it
            // mentions are display text only. No amount or date returned by this class is derived
            // from them, so TotalPoliza in ObtenerModalidadSeguroHogar stays 700 whatever this
            // text says.
            var textoDetallePresupuestoPrecotizado = @"Los datos de su simulación tienen carácter meramente informativo para el interesado, no siendo por tanto una proposición de seguro a efectos del Artículo 6, Apartado 1 de la ley 50/80 de Contrato de Seguro.<br/><br/>Una vez guardada, esta simulación tiene una validez de 5 días naturales.<br/><br/>La contratación de la póliza con la prima calculada elaborado de acuerdo con la tarifa en vigor a la fecha del día de emisión y con la información que usted nos ha facilitado estará, en todo caso, supeditada a la realidad de los datos facilitados.<br/><br/>El primer recibo podrá variar con respecto a esta cantidad ya que incorporará los impuestos vigentes (0,15% sobre la prima). Si contratase la póliza durante los últimos 15 días del mes, el importe del primer recibo incluirá la prima de los días correspondientes sumada a la del siguiente periodo seleccionado en la forma de pago.<br/><br/>Coberturas sujetas a lo establecido en el condicionado general y particular de la póliza.<br/><br/>Seguro comercializado por Talvotix Meidación de Seguros, S.A.U., Operador de Banca Seguros Vinculado nº Registro de la D.G.S.Y.F.P OV.0039, en la red de distribución de Talvotix Banco S.A. Inscrita en el Registro Mercantil de Zaragoza, tomo 2943, folio 160, hoja Z-17593, y domicilio social en la Avenida Ejemplo nº2, de Ciudad. Concertado Seguro de Responabilidad Civil. Entidades aseguradoras, consulte aquí. Compañía aseguradora: Cyvelin, Caja de Seguros Reunidos, Compañía de Seguros y Reaseguros, S.A. CYVELIN CIF: A-28013050, con ubicación en Avda.Burgos, 109, 28050 Madrid.<br/><br/>";

            // Every enum-backed list starts with an Indefinido entry followed by the selectable
            // options. A consumer that shows only real options has to skip that first pair.
            var response = new GetDatosMaestrosHogarResponse
            {
                UrlDocumentoPdfCondiciones = urlDocCondiciones,
                UrlDocumentoCoberturas = urlDocCoberturas,
                UrlDocumentoDocumentosCondicionesParticularesGeneralesEspeciales = urlDocCondicionesPrograma,
                UrlDocumentoInformacionPreviaContrato = urlDocInformacionContrato,
                TextoTratamientoDatosPersonales = textoTratamientoDatosPersonales,
                TextoTratamientoDatosPersonalesPrecotizado = textoTratamientoDatosPersonalesPrecotizado,
                TextoDetallePresupuestoPrecotizado = textoDetallePresupuestoPrecotizado,
                Provincias = new List<ProvinciaDto> 
                { 
                    new ProvinciaDto { CodigoProvincia = "01", AbreviaturaProvincia = "VI", NombreProvincia = "ALAVA" },
                    new ProvinciaDto { CodigoProvincia = "02", AbreviaturaProvincia = "AB", NombreProvincia = "ALBACETE" },
                    new ProvinciaDto { CodigoProvincia = "03", AbreviaturaProvincia = "A", NombreProvincia = "ALICANTE" },
                    new ProvinciaDto { CodigoProvincia = "29", AbreviaturaProvincia = "M", NombreProvincia = "MADRID" }
                },
                TiposVia = new List<global::Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.TipoVia> 
                {
                    // Each street type is a code plus a label. The code is what appears in an
                    // address, as with "CL" in ObtenerSimulacionSeguroHogar.
                    new global::Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.TipoVia { Codigo = "AVD", Descripcion = "AVENIDA" },
                    new global::Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.TipoVia { Codigo = "BDA", Descripcion = "BARRIADA" },
                    new global::Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.TipoVia { Codigo = "CL", Descripcion = "CALLE" },
                    new global::Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.TipoVia { Codigo = "CJN", Descripcion = "CALLEJA/CALLEJON" },
                    new global::Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.TipoVia { Codigo = "CNO", Descripcion = "CAMINO" },
                    new global::Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.TipoVia { Codigo = "CRA", Descripcion = "CARRETERA" },
                    new global::Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.TipoVia { Codigo = "CAS", Descripcion = "CASERIO" },
                    new global::Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.TipoVia { Codigo = "COL", Descripcion = "COLONIA" },
                    new global::Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.TipoVia { Codigo = "CTA", Descripcion = "CUESTA" },
                    new global::Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.TipoVia { Codigo = "EDF", Descripcion = "EDIFICIO" },
                    new global::Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.TipoVia { Codigo = "GTA", Descripcion = "GLORIETA" },
                    new global::Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.TipoVia { Codigo = "GPO", Descripcion = "GRUPO" },
                    new global::Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.TipoVia { Codigo = "PZA", Descripcion = "PLAZA" }
                },
                DanyiosEsteticosContinente = new List<KeyValuePair<DanyosEsteticosContinente, string>> 
                { 
                    new KeyValuePair<DanyosEsteticosContinente, string>(DanyosEsteticosContinente.Indefinido, "Indefinido"),
                    new KeyValuePair<DanyosEsteticosContinente, string>(DanyosEsteticosContinente.MayoresDeDiezAnyos2500, "2500 €"),
                    new KeyValuePair<DanyosEsteticosContinente, string>(DanyosEsteticosContinente.MenoresDeDiezAnyos3000, "3000 €")
                },
                ResponsabilidadesCiviles = new List<KeyValuePair<ResponsabilidadCivil, string>> 
                { 
                    new KeyValuePair<ResponsabilidadCivil, string>(ResponsabilidadCivil.Indefinido, "Indefinido"),
                    new KeyValuePair<ResponsabilidadCivil, string>(ResponsabilidadCivil.EbitoFamiliarOControlDeFuerzaMayor300, "300.000 €"),
                    new KeyValuePair<ResponsabilidadCivil, string>(ResponsabilidadCivil.EbitoFamiliaraEmpresa90000000, "400.000 €"),
                    new KeyValuePair<ResponsabilidadCivil, string>(ResponsabilidadCivil.EbitoFamiliarEnmpresaCuencaMineraFianzasSubsidiario600, "600.000 €"),
                },
                ResponsabilidadesCivilesPerros = new List<KeyValuePair<ResponsabilidadCivilPerros, string>> 
                { 
                    new KeyValuePair<ResponsabilidadCivilPerros, string>(ResponsabilidadCivilPerros.Indefinido, "Indefinido"),
                    new KeyValuePair<ResponsabilidadCivilPerros, string>(ResponsabilidadCivilPerros.EbitoFamiliarCON30, "150.000 €"),
                    new KeyValuePair<ResponsabilidadCivilPerros, string>(ResponsabilidadCivilPerros.EbitoFamiliarOControlDeFuerzaMayor300, "300.000 €"),
                },
                CalidadesConstruccion = new List<KeyValuePair<SegurValuaCommonDto.TipoCalidadViviendaDto, string>> 
                {
                    new KeyValuePair<SegurValuaCommonDto.TipoCalidadViviendaDto, string>(SegurValuaCommonDto.TipoCalidadViviendaDto.Indefinido, "Indefinido"),
                    new KeyValuePair<SegurValuaCommonDto.TipoCalidadViviendaDto, string>(SegurValuaCommonDto.TipoCalidadViviendaDto.MuyAlta, "Muy Alta"),
                    new KeyValuePair<SegurValuaCommonDto.TipoCalidadViviendaDto, string>(SegurValuaCommonDto.TipoCalidadViviendaDto.Alta, "Alta"),
                    new KeyValuePair<SegurValuaCommonDto.TipoCalidadViviendaDto, string>(SegurValuaCommonDto.TipoCalidadViviendaDto.MediaAlta, "Media Alta"),
                    new KeyValuePair<SegurValuaCommonDto.TipoCalidadViviendaDto, string>(SegurValuaCommonDto.TipoCalidadViviendaDto.Media, "Media"),
                    new KeyValuePair<SegurValuaCommonDto.TipoCalidadViviendaDto, string>(SegurValuaCommonDto.TipoCalidadViviendaDto.MediaBaja, "Media Baja"),
                    new KeyValuePair<SegurValuaCommonDto.TipoCalidadViviendaDto, string>(SegurValuaCommonDto.TipoCalidadViviendaDto.Baja, "Baja"),
                    new KeyValuePair<SegurValuaCommonDto.TipoCalidadViviendaDto, string>(SegurValuaCommonDto.TipoCalidadViviendaDto.MuyBaja, "Muy baja")
                },
                ProteccionesVentana = new List<KeyValuePair<TipoProteccionVentana, string>> 
                { 
                    new KeyValuePair<TipoProteccionVentana, string>(TipoProteccionVentana.Indefinido, "Indefinido"),
                    new KeyValuePair<TipoProteccionVentana, string>(TipoProteccionVentana.Tres, "Mas de tres metros"),
                    new KeyValuePair<TipoProteccionVentana, string>(TipoProteccionVentana.Menos3SinProteccion, "Menos de tres metros sin protección"),
                    new KeyValuePair<TipoProteccionVentana, string>(TipoProteccionVentana.Menos3Proteccion, "Mas de tres metros con protección")
                },
                TiposConstruccion = new List<KeyValuePair<TipoConstruccion, string>> 
                { 
                    new KeyValuePair<TipoConstruccion, string>(TipoConstruccion.Indefinido, "Indefinido"),
                    new KeyValuePair<TipoConstruccion, string>(TipoConstruccion.LadrilloPiedraTotalidad, "Vivienda de ladrillo o piedra en su totalidad"),
                    new KeyValuePair<TipoConstruccion, string>(TipoConstruccion.VigasMadera, "Vivienda con vigas de madera en estructura o cubierta")
                },
                TiposVivienda = new List<KeyValuePair<SegurValuaCommonDto.TipoViviendaDto, string>> 
                { 
                    new KeyValuePair<SegurValuaCommonDto.TipoViviendaDto, string>(SegurValuaCommonDto.TipoViviendaDto.Indefinido, "Indefinido"),
                    new KeyValuePair<SegurValuaCommonDto.TipoViviendaDto, string>(SegurValuaCommonDto.TipoViviendaDto.BajoGaraje, "Bajo con garaje"),
                    new KeyValuePair<SegurValuaCommonDto.TipoViviendaDto, string>(SegurValuaCommonDto.TipoViviendaDto.BajoRasante, "Bajo rasante"),
                    new KeyValuePair<SegurValuaCommonDto.TipoViviendaDto, string>(SegurValuaCommonDto.TipoViviendaDto.BajoSinGaraje, "Bajo sin garaje debajo"),
                    new KeyValuePair<SegurValuaCommonDto.TipoViviendaDto, string>(SegurValuaCommonDto.TipoViviendaDto.Intermedio, "Piso intermedio"),
                    new KeyValuePair<SegurValuaCommonDto.TipoViviendaDto, string>(SegurValuaCommonDto.TipoViviendaDto.UltimoPiso, "Ultimo piso"),
                    new KeyValuePair<SegurValuaCommonDto.TipoViviendaDto, string>(SegurValuaCommonDto.TipoViviendaDto.Atico, "Ático"),
                    new KeyValuePair<SegurValuaCommonDto.TipoViviendaDto, string>(SegurValuaCommonDto.TipoViviendaDto.Chalet, "Chalet unifamiliar"),
                    new KeyValuePair<SegurValuaCommonDto.TipoViviendaDto, string>(SegurValuaCommonDto.TipoViviendaDto.Adosada, "Adosada unifamiliar")
                },
                UsosVivienda = new List<KeyValuePair<SegurValuaCommonDto.UsoViviendaDto, string>> 
                { 
                    new KeyValuePair<SegurValuaCommonDto.UsoViviendaDto, string>(SegurValuaCommonDto.UsoViviendaDto.Indefinido, "Indefinido"),
                    new KeyValuePair<SegurValuaCommonDto.UsoViviendaDto, string>(SegurValuaCommonDto.UsoViviendaDto.PrimeraResidenciaPropiedad, "Primera residencia en propiedad"),
                    new KeyValuePair<SegurValuaCommonDto.UsoViviendaDto, string>(SegurValuaCommonDto.UsoViviendaDto.SegundaResidenciaPropiedad, "Segunda residencia en propiedad"),
                    new KeyValuePair<SegurValuaCommonDto.UsoViviendaDto, string>(SegurValuaCommonDto.UsoViviendaDto.CedidaTerceros, "Cedida a terceros o en alquiler"),
                    new KeyValuePair<SegurValuaCommonDto.UsoViviendaDto, string>(SegurValuaCommonDto.UsoViviendaDto.Dehabitada, "Dehabitada")
                },
                FormasPago = new List<KeyValuePair<FormaPagoSeguroHogar, string>> 
                { 
                    new KeyValuePair<FormaPagoSeguroHogar, string>(FormaPagoSeguroHogar.Indefinido, "Indefinido"),
                    new KeyValuePair<FormaPagoSeguroHogar, string>(FormaPagoSeguroHogar.Trimestral, "Trimestral"),
                    new KeyValuePair<FormaPagoSeguroHogar, string>(FormaPagoSeguroHogar.Semestral, "Semestral"),
                    new KeyValuePair<FormaPagoSeguroHogar, string>(FormaPagoSeguroHogar.Anual, "Anual")
                },
                Ubicacion = new List<KeyValuePair<SegurValuaCommonDto.UbicacionDto, string>> 
                { 
                    new KeyValuePair<SegurValuaCommonDto.UbicacionDto, string>(SegurValuaCommonDto.UbicacionDto.Indefinido, "Indefinido"),
                    new KeyValuePair<SegurValuaCommonDto.UbicacionDto, string>(SegurValuaCommonDto.UbicacionDto.NucleoUrbano, "Nucleo Urbano"),
                    new KeyValuePair<SegurValuaCommonDto.UbicacionDto, string>(SegurValuaCommonDto.UbicacionDto.Urbanizacion, "Urbanizacion"),
                    new KeyValuePair<SegurValuaCommonDto.UbicacionDto, string>(SegurValuaCommonDto.UbicacionDto.Despoblado, "Despoblado")
                },
                Rejected = false,
                RejectedMessage = string.Empty
            };

            // PreExecute runs only after all catalogues have been built.
            await PreExecute();

            // Every list is created anew on each call, so a caller that removes the Indefinido
            // entries in place, or sorts a list, changes only its own copy. The long texts are
            // shared strings, and strings cannot be changed.
            return await Task.FromResult(response);
        }

        /// <summary>
        /// Returns the same property data for any address.
        /// </summary>
        public async Task<ConsultaDomicilioInmuebleSegurosHogarResponse> ConsultarDomicilioInmuebleSeguroHogar([Body] ConsultaDomicilioInmuebleSegurosHogarRequest request)
        {
            // All values, including years and amounts, are strings. Callers must parse them before
            // doing arithmetic.
            var response = new ConsultaDomicilioInmuebleSegurosHogarResponse
            {
                DatosSegurValua = new DatosSegurValuaDto
                {
                    AnyoConstruccionSegurValua = "1992",
                    AnyoUltimaReformaSegurValua = "2001",
                    CodigoPostal = "12345",
                    NumeroBanyos = "2",
                    Localidad = "Madrid",
                    CapitalAsegurableContenidoSegurValua = "85000",
                    CapitalAsegurableContinenteTotalSegurValua = "60000",
                    Provincia = "Madrid",
                    ViviendaHabitualSegurValua = "Si",
                },
                Rejected = false,
                RejectedMessage = string.Empty
            };

            // All fields are set before this await, so the response is the same for any address
            // sent. That includes a null request, because the request is never dereferenced.
            await PreExecute();

            // Parsed, the contents capital "85000" is larger than the building capital "60000",
            // and both fit easily in an int after int.Parse. ViviendaHabitualSegurValua holds the
            // text "Si", so callers have to test it by string comparison, not as a bool.
            return await Task.FromResult(response);
        }
    }
}
