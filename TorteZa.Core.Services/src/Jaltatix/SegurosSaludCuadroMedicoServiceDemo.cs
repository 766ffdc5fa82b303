/*
 * Supplies canned medical-directory data behind the ISegurosSaludCuadroMedicoService contract:
 * directories, specialties, centres, specialists per centre, provinces, towns and an access token.
 * Every method follows the same steps: it builds a response from literals, awaits the inherited
 * PreExecute, and returns the object through Task.FromResult. Results are built only from
 * literals, so the ids and requests a caller passes do not change any result, and the data is
 * identical on every call. Some values line up across methods, such as specialty ids 311 and 312,
 * which appear both in the specialty list and in the specialist detail.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Salud;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Salud.Contratacion;
using Refit;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace TorteZa.Core.Services.Jaltatix
{
    public class SegurosSaludCuadroMedicoServiceDemo : BaseServiceDemo, ISegurosSaludCuadroMedicoService
    {
        public async Task<GetCuadrosMedicosResponse> GetCuadrosMedicos()
        {
            // The list keeps insertion order, with Id values 2, 6 and 1, so it is not sorted by
            // Id. Only the first entry has Restringido set to true.
            var response = new GetCuadrosMedicosResponse()
            {
                CuadrosMedicos = new List<CuadroMedico>()
                {
                    new CuadroMedico()
                    {
                        Descripcion = "MUTUALISTAS",
                        Id = 2,
                        Publicitado = true,
                        Restringido = true,
                        Version = 2
                    },
                    new CuadroMedico()
                    {
                        Descripcion = "SONRISA ESENCIAL",
                        Id = 6,
                        Publicitado = true,
                        Restringido = false,
                        Version = 1
                    },
                    new CuadroMedico()
                    {
                        Descripcion = "INTEGRAL",
                        Id = 1,
                        Publicitado = true,
                        Restringido = false,
                        Version = 2
                    }
                }
            };

            // The response already exists before this await. Any effect PreExecute has on timing
            // or failure happens after the data is built and before it is returned.
            await PreExecute();

            return await Task.FromResult(response);
        }

        public async Task<GetEspecialidadesResponse> GetEspecialidades([Query] GetEspecialidadesRequest request)
        {
            // Four entries are returned. Ids 311 and 312 are the ones reused as specialties in
            // GetEspecialistasDetalle, so a lookup between the two answers joins on Id.
            var response = new GetEspecialidadesResponse()
            {
                Especialidades = new List<Especialidad>()
                {
                    new Especialidad() { Descripcion = "HOSPITALES Y CLINICAS", Id = 307 },
                    new Especialidad() { Descripcion = "HOSPITAL PSIQUIATRICO", Id = 308 },
                    new Especialidad() { Descripcion = "MEDICINA GENERAL", Id = 311 },
                    new Especialidad() { Descripcion = "PEDIATRIA-NEONATOLOGIA", Id = 312 }
                }
            };

            await PreExecute();

            return await Task.FromResult(response);
        }

        public async Task<GetCentrosMedicosResponse> GetCentrosMedicos([Query] GetCentrosMedicosRequest request)
        {
            // Each IdCentro string starts with the IdReal number followed by a hyphen, for example
            // 746 and "746-...", so both ids point at the same centre. Agendas is set to an empty
            // list rather than left null, so callers can enumerate it directly.
            var response = new GetCentrosMedicosResponse()
            {
                CentrosMedicos = new List<CentroMedico>()
                {
                    new CentroMedico()
                    {
                        IdCentro = "746-7297846f-af0f-4132-8d55-66f5bb664272",
                        IdReal = 746,
                        Nif = "0123455678X",
                        NombreMedico = "MÉDICO",
                        ApellidosMedico = "APELLIDOS DEMO",
                        Denominacion = "CLÍNICA DEMO",
                        IdDomicilio = 1,
                        Domicilio = new Domicilio()
                        {
                            Direccion = new Direccion()
                            {
                                Nombre = "PASEO DE LA CASTELLANA Nº 170 BAJO",
                                Coordenadas = new Coordenadas()
                                {
                                    PuntoX = -3.6893697,
                                    PuntoY = 40.459908
                                }
                            },
                            CodigoPostal = "28046",
                            Provincia = "Madrid",
                            Poblacion = "MADRID"
                        },
                        Telefono = "913596063",
                        Publicitado = true,
                        Agendas = new List<string>(),
                        Nivel = 9
                    },
                    new CentroMedico()
                    {
                        IdCentro = "1387-7297846f-af0f-4132-8d55-66f5bb66427",
                        IdReal = 1387,
                        Nif = "0123455678V",
                        NombreMedico = "MÉDICO",
                        ApellidosMedico = "APELLIDOS DEMO",
                        Denominacion = "HOSPITAL DEMO",
                        IdDomicilio = 3,
                        Domicilio = new Domicilio()
                        {
                            Direccion = new Direccion()
                            {
                                Nombre = "C/ PASEO DE LA HABANA Nº 17 1ºB (C.M. HABANA 17)",
                                Coordenadas = new Coordenadas()
                                {
                                    PuntoX = -3.6876385,
                                    PuntoY = 40.4502300
                                }
                            },
                            CodigoPostal = "28036",
                            Provincia = "Madrid",
                            Poblacion = "MADRID"
                        },
                        Telefono = "915625638",
                        Publicitado = true,
                        Agendas = new List<string>(),
                        Nivel = 9
                    },
                }
            };

            await PreExecute();

            return await Task.FromResult(response);
        }

        /// <summary>
        /// idCentroMedico is not compared with anything, so the centre returned is the one with
        /// IdReal 23964 whatever number is asked for.
        /// </summary>
        public async Task<GetEspecialistasDetalleResponse> GetEspecialistasDetalle([AliasAs("idCentroMedico")] int idCentroMedico, [Query] GetEspecialistasDetalleRequest request)
        {
            // This CentroMedico sets fewer fields than those in GetCentrosMedicos. NombreMedico,
            // ApellidosMedico, Publicitado and Nivel are not assigned and keep the type's
            // defaults, while Direccion here also carries Tipo and Numero.
            var response = new GetEspecialistasDetalleResponse()
            {
                CentroMedico = new CentroMedico()
                {
                    IdCentro = "23964-7297846f-af0f-4132-8d55-66f5bb66427",
                    IdReal = 23964,
                    Nif = "0123455678X",
                    Denominacion = "HOSPITAL DEMO",
                    IdDomicilio = 1,
                    Domicilio = new Domicilio()
                    {
                        Direccion = new Direccion()
                        {
                            Tipo = "AVD",
                            Nombre = "MONFORTE DE LEMOS",
                            Numero = "0113",
                            Coordenadas = new Coordenadas()
                            {
                                PuntoX = -3.7078986,
                                PuntoY = 40.4785300
                            }
                        },
                        CodigoPostal = "28029",
                        Provincia = "Madrid",
                        Poblacion = "MADRID"
                    },
                    Telefono = "917308278",
                    Agendas = new List<string>()
                },
                Contenido = new List<Especialistas>()
                {
                    new Especialistas()
                    {
                        // Contenido groups specialists by specialty. Each Especialistas item pairs
                        // one Especialidad with its ListaEspecialistas: here three specialists for
                        // 311 and two for 312.
                        Especialidad = new Especialidad(){
                            Id = 311,
                            Descripcion = "MEDICINA GENERAL"
                        },
                        ListaEspecialistas = new List<Especialista>()
                        {
                            new Especialista()
                            {
                                Nif = "0123455678C",
                                Nombre = "MÉDICO",
                                Apellidos = "APELLIDOS DEMO 1"
                            },
                            new Especialista()
                            {
                                Nif = "0123455678L",
                                Nombre = "MÉDICO",
                                Apellidos = "APELLIDOS DEMO 2"
                            },
                            new Especialista()
                            {
                                Nif = "0123455678M",
                                Nombre = "MÉDICA",
                                Apellidos = "APELLIDOS DEMO 3"
                            },
                        }
                    },
                    new Especialistas()
                    {
                        Especialidad = new Especialidad(){
                            Id = 312,
                            Descripcion = "PEDIATRIA - NEONATOLOGIA"
                        },
                        ListaEspecialistas = new List<Especialista>()
                        {
                            new Especialista()
                            {
                                // This Nif value is also used by centres in this method and in
                                // GetCentrosMedicos, so Nif is not unique across the demo data and
                                // cannot serve as a key for it.
                                Nif = "0123455678X",
                                Nombre = "PEDRIATRA",
                                Apellidos = "APELLIDOS DEMO 1"
                            },
                            new Especialista()
                            {
                                Nif = "0123455678N",
                                Nombre = "PEDRIATRA",
                                Apellidos = "APELLIDOS DEMO 2"
                            }
                        }
                    }
                }
            };

            await PreExecute();

            return await Task.FromResult(response);
        }

        public async Task<GetProvinciasCuadroResponse> GetProvinciasCuadroMedico(int idCuadro, [Query] GetProvinciasCuadroRequest request)
        {
            // The collection initializer calls Dictionary.Add for each pair, so a pair whose key
            // already exists would throw ArgumentException when the method runs. The same three
            // provinces are returned for any idCuadro.
            var response = new GetProvinciasCuadroResponse()
            {
                Provincias = new Dictionary<string, string>()
                {
                    { "ES-al", "Almería" },
                    { "ES-gr", "Granada" },
                    { "ES-ma", "Malaga" }
                }
            };

            await PreExecute();

            return await Task.FromResult(response);
        }

        public async Task<GetPoblacionesCuadroResponse> GetPoblacionesCuadroMedico(int idCuadro, string idProvincia, [Query] GetPoblacionesCuadroRequest request)
        {
            // The same three towns are returned for any idCuadro and idProvincia, so the town list
            // does not change with the province picked from GetProvinciasCuadroMedico.
            var response = new GetPoblacionesCuadroResponse()
            {
                Poblaciones = new Dictionary<string, string>()
                {
                    { "ES-a1", "Poblacion demo 1" },
                    { "ES-a2", "Poblacion demo 2" },
                    { "ES-a3", "Poblacion demo 3" }
                }
            };

            await PreExecute();

            return await Task.FromResult(response);
        }

        public async Task<GetTokenResponse> GetToken()
        {
            // The token fields are literals, so every call yields the same Access_token and
            // Expires_in. A caller that refreshes the token when Expires_in runs out receives an
            // identical token.
            var response = new GetTokenResponse()
            {
                Access_token = "c5b5d498-a291-314k-87d8-dbd0d27687mm",
                Expires_in = 3600,
                Scope = "application_scope demo",
                Token_type = "Bearer"
            };

            await PreExecute();

            // As in the other methods, the already built token is handed back only after
            // PreExecute has completed.
            return await Task.FromResult(response);
        }
    }
}
