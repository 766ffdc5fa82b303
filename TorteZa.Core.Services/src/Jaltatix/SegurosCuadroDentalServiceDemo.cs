/*
 * Serves a fixed demo version of the dental-provider lookup service: each method builds a
 * hardcoded response, awaits the shared PreExecute step inherited from BaseServiceDemo, and then
 * returns that response. No method reads its request arguments, so every call returns the same
 * data whatever is passed. The methods share no state, and none depends on another being called
 * first.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Dental;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Salud;
using Refit;

namespace TorteZa.Core.Services.Jaltatix;

/// <summary>
/// Implements ISegurosCuadroDentalService so it can stand in wherever that interface is expected;
/// the Refit attributes on the parameters mirror the interface signature and do not change how
/// these method bodies run.
/// </summary>
public class SegurosCuadroDentalServiceDemo : BaseServiceDemo, ISegurosCuadroDentalService
{
    /// <summary>
    /// The request is ignored, so any filter in it has no effect and exactly four specialities come
    /// back on every call.
    /// </summary>
    public async Task<GetEspecialidadesDentalesResponse> GetEspecialidadesDentales(
        [Query] GetEspecialidadesDentalesRequest request)
    {
        // The response is built before PreExecute is awaited, so if that step throws, the built
        // object is simply discarded and the caller sees the exception instead.
        var response = new GetEspecialidadesDentalesResponse
        {
            EspecialidadesDentales = new List<EspecialidadDental>
            {
                new()
                {
                    // Ids 257 and 258 reappear as the speciality groups in
                    // GetEspecialistasDentalesDetalle, so a client that matches specialities
                    // across the two calls finds consistent pairs.
                    Descripcion = "ODONTOLOGIA",
                    Id = 257
                },
                new()
                {
                    Descripcion = "ODONTOLOGIA - IMPLANTES",
                    Id = 264
                },
                new()
                {
                    Descripcion = "ODONTOLOGIA - ORTODONCIA",
                    Id = 259
                },
                new()
                {
                    Descripcion = "ODONTOLOGIA INFANTIL",
                    Id = 258
                }
            }
        };

        // Every method in this class awaits this inherited step just before returning, so any
        // behaviour it adds applies to all the demo calls alike.
        await PreExecute();

        // Awaiting Task.FromResult yields the same response object unchanged; the method's result
        // is exactly what was built above.
        return await Task.FromResult(response);
    }

    /// <summary>
    /// Always returns the same two centres, whatever the request holds.
    /// </summary>
    public async Task<GetCentrosDentalesResponse> GetCentrosDentales([Query] GetCentrosDentalesRequest request)
    {
        var response = new GetCentrosDentalesResponse
        {
            CentrosDentales = new List<CentroDental>
            {
                new()
                {
                    // Each IdCentro starts with its IdReal written as five digits: 49743 gives
                    // "49743-…" here, and 1387 gives "01387-…" in the next entry.
                    IdCentro = "49743-070c2276-2f5e-4702-826a-6529da036b34",
                    IdReal = 49743,
                    Nif = "0123455678X",
                    NombreMedico = "DENTISTA",
                    ApellidosMedico = "APELLIDOS DEMO",
                    Denominacion = "DENTAL DEMO",
                    IdDomicilio = 1,
                    Domicilio = new Domicilio
                    {
                        Direccion = new Direccion
                        {
                            Nombre = "PASEO DE LA CASTELLANA Nº 170 BAJO",
                            Coordenadas = new Coordenadas
                            {
                                PuntoX = -3.6893697,
                                PuntoY = 40.459908
                            }
                        },
                        CodigoPostal = "28046",
                        Provincia = "Madrid",
                        Poblacion = "MADRID"
                    },
                    Telefono = "911111111",
                    Publicitado = true,
                    Agendas = new List<string>(),
                    Nivel = 9
                },
                new()
                {
                    IdCentro = "01387-070c1296-2a5e-4702-828a-6529da036b36",
                    IdReal = 1387,
                    Nif = "98765432B",
                    NombreMedico = "DENTISTA",
                    ApellidosMedico = "APELLIDO DEMO",
                    Denominacion = "CLINICA DENTAL DEMO",
                    IdDomicilio = 3,
                    Domicilio = new Domicilio
                    {
                        Direccion = new Direccion
                        {
                            Nombre = "C/ PASEO DE LA HABANA Nº 17 1ºB (C.M. HABANA 17)",
                            Coordenadas = new Coordenadas
                            {
                                PuntoX = -3.6876385,
                                PuntoY = 40.450230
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
                }
            }
        };

        // Same ordering as the other methods: build the data first, then await the shared step,
        // then return.
        await PreExecute();

        return await Task.FromResult(response);
    }

    /// <summary>
    /// Neither idCentroDental nor the request is read, so any id returns the same centre; the
    /// returned IdReal of 23964 need not match the id passed in.
    /// </summary>
    public async Task<GetEspecialistasDentalesDetalleResponse> GetEspecialistasDentalesDetalle(
        [AliasAs("idCentroDental")] int idCentroDental, [Query] GetEspecialistasDentalesDetalleRequest request)
    {
        // Unlike the list entries, this centre leaves NombreMedico, ApellidosMedico, Publicitado
        // and Nivel unset, so they keep the defaults of their types. Its address fills Tipo and
        // Numero separately instead of putting them in Nombre.
        var response = new GetEspecialistasDentalesDetalleResponse
        {
            CentroDental = new CentroDental
            {
                IdCentro = "23964-170b1292-2a5a-4792-828e-6529de036b30",
                IdReal = 23964,
                Nif = "0123455678X",
                Denominacion = "CENTRO DENTAL DEMO 1",
                IdDomicilio = 1,
                Domicilio = new Domicilio
                {
                    Direccion = new Direccion
                    {
                        Tipo = "AVD",
                        Nombre = "MONFORTE DE LEMOS",
                        Numero = "0113",
                        Coordenadas = new Coordenadas
                        {
                            PuntoX = -3.7078986,
                            PuntoY = 40.478530
                        }
                    },
                    CodigoPostal = "28029",
                    Provincia = "Madrid",
                    Poblacion = "MADRID"
                },
                Telefono = "917308278",
                Agendas = new List<string>()
            },
            Contenido = new List<EspecialistasDentales>
            {
                new()
                {
                    // Each group pairs one speciality, of type Especialidad rather than
                    // EspecialidadDental, with its list of specialists. Only two of the four
                    // specialities from GetEspecialidadesDentales have a group here.
                    EspecialidadDental = new Especialidad
                    {
                        Id = 257,
                        Descripcion = "ODONTOLOGIA"
                    },
                    ListaEspecialistasDentales = new List<Especialista>
                    {
                        new()
                        {
                            // Specialists carry only Nif, Nombre and Apellidos; within each group
                            // the Nif values differ, so they can tell entries apart.
                            Nif = "12345678C",
                            Nombre = "DENTISTA",
                            Apellidos = "APELLIDOS DEMO 1"
                        },
                        new()
                        {
                            Nif = "12345678V",
                            Nombre = "DENTISTA",
                            Apellidos = "APELLIDOS DEMO 2"
                        },
                        new()
                        {
                            Nif = "12345678B",
                            Nombre = "DENTISTA",
                            Apellidos = "APELLIDOS DEMO 3"
                        }
                    }
                },
                new()
                {
                    EspecialidadDental = new Especialidad
                    {
                        Id = 258,
                        Descripcion = "ODONTOLOGIA INFANTIL"
                    },
                    ListaEspecialistasDentales = new List<Especialista>
                    {
                        new()
                        {
                            // The two children's specialists share the same Nombre and Apellidos
                            // and differ only by Nif.
                            Nif = "98765432S",
                            Nombre = "DENTISTA INFANTIL",
                            Apellidos = "APELLIDOS DEMO"
                        },
                        new()
                        {
                            Nif = "98765432P",
                            Nombre = "DENTISTA INFANTIL",
                            Apellidos = "APELLIDOS DEMO"
                        }
                    }
                }
            }
        };

        // The shared step runs after the whole nested response is built, the same as in the other
        // methods.
        await PreExecute();

        return await Task.FromResult(response);
    }

    /// <summary>
    /// Returns three provinces, keyed by code with the display name as the value, whatever the
    /// request holds.
    /// </summary>
    public async Task<GetProvinciasCuadroResponse> GetProvinciasCuadroDental([Query] GetProvinciasCuadroRequest request)
    {
        // Keys in a dictionary initializer must be unique; a repeated key would throw an
        // ArgumentException when this object is built.
        var response = new GetProvinciasCuadroResponse
        {
            Provincias = new Dictionary<string, string>
            {
                {
                    "ES-al", "Almería"
                },
                {
                    "ES-gr", "Granada"
                },
                {
                    "ES-ma", "Malaga"
                }
            }
        };
        
        await PreExecute();

        return await Task.FromResult(response);
    }

    /// <summary>
    /// idProvincia is not used, so every province code, including one missing from
    /// GetProvinciasCuadroDental, yields the same three towns.
    /// </summary>
    public async Task<GetPoblacionesCuadroResponse> GetPoblacionesCuadroMedico(string idProvincia,
        [Query] GetPoblacionesCuadroRequest request)
    {
        // Town keys follow the same string-to-name shape as the province dictionary, but no key
        // here is tied to any province code.
        var response = new GetPoblacionesCuadroResponse
        {
            Poblaciones = new Dictionary<string, string>
            {
                {
                    "ES-a1", "Poblacion demo 1"
                },
                {
                    "ES-a2", "Poblacion demo 2"
                },
                {
                    "ES-a3", "Poblacion demo 3"
                }
            }
        };
        
        // The shared step is awaited last here too, so every method runs the same build, shared
        // step, return sequence.
        await PreExecute();

        return await Task.FromResult(response);
    }
}
