/*
 * Refit client for the health-insurance medical directory, with each method an HTTP GET whose
 * [Query] request object is flattened into query-string parameters. The directory list,
 * specialties, centres and specialists are separate calls. Provinces are nested under a directory
 * id, and towns under both a directory id and a province id, so those ids must be known before
 * drilling down.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Salud;
using Refit;

namespace TorteZa.Core.Services.Jaltatix;

public interface ISegurosSaludCuadroMedicoService
{
    [Get("/api/seguros/salud/cuadroMedico")]
    Task<GetCuadrosMedicosResponse> GetCuadrosMedicos();

    [Get("/api/seguros/salud/cuadroMedico/especialidades")]
    Task<GetEspecialidadesResponse> GetEspecialidades([Query] GetEspecialidadesRequest request);

    [Get("/api/seguros/salud/cuadroMedico/centrosMedicos")]
    Task<GetCentrosMedicosResponse> GetCentrosMedicos([Query] GetCentrosMedicosRequest request);

    /// <summary>
    /// AliasAs binds idCentroMedico to the {idCentroMedico} placeholder, and Refit formats the int
    /// into the path.
    /// </summary>
    [Get("/api/seguros/salud/CuadroMedico/{idCentroMedico}/especialistas")]
    Task<GetEspecialistasDetalleResponse> GetEspecialistasDetalle([AliasAs("idCentroMedico")] int idCentroMedico, [Query] GetEspecialistasDetalleRequest request);

    [Get("/api/seguros/salud/cuadroMedico/{idCuadro}/provincias")]
    Task<GetProvinciasCuadroResponse> GetProvinciasCuadroMedico(int idCuadro, [Query] GetProvinciasCuadroRequest request);

    [Get("/api/seguros/salud/cuadroMedico/{idCuadro}/provincias/{idProvincia}/poblaciones")]
    Task<GetPoblacionesCuadroResponse> GetPoblacionesCuadroMedico(int idCuadro, string idProvincia, [Query] GetPoblacionesCuadroRequest request);
}
