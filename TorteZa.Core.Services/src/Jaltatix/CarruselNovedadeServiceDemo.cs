/*
 * Serves fixed, in-memory answers for the news carousel contract instead of calling a remote
 * service. Each of the three methods builds its response object, awaits the inherited PreExecute,
 * then returns that object, so callers get the same shape of data on every call apart from the
 * viewing date.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CarruselNovedades;
using Refit;

namespace TorteZa.Core.Services.Jaltatix;

public class CarruselNovedadeServiceDemo : BaseServiceDemo, ICarruselNovedadeService
{
    public async Task<GetCarruselLeidoResponse> GetCarruselLeido()
    {
        var response = new GetCarruselLeidoResponse()
        {
            Rejected = false,
            RejectedMessage = String.Empty,
            Result = new List<CarruselLeido>()
            {
                new CarruselLeido()
                {
                    // Computed from the local clock when the method runs, so the viewing date is
                    // always two days before the call rather than a fixed value.
                    FechaVisualizacion = DateTime.Now.AddDays(-2),
                    Version = "2.35.0",
                },
            }
        };

        await PreExecute();
        // Awaiting an already completed task simply hands back the response built above.
        return await Task.FromResult(response);
    }
    public async Task<GetCarruselNovedadesResponse> GetCarruselNovedades()
    {
        var response = new GetCarruselNovedadesResponse()
        {
            Version = "1.09",
            Descripcion = "Descripcion del Tutorial",
            Novedades = new List<Novedad>()
            {
                new Novedad()
                {
                    IdNovedad = 20,
                    NombreImagen = "Nombre Imagen",
                    Orden = 1,
                    Texto = "Texto variado",
                    Nueva = true,

                }
            },
            Rejected = false,
            RejectedMessage = String.Empty

        };

        await PreExecute();
        return await Task.FromResult(response);
    }
    public async Task<MarcarNovedadesComoLeidasResponse> MarcarNovedadesComoLeidas([AliasAs("version")] string version)
    {
        // The version argument is not read, so whatever is passed, the reply is a response with
        // default property values.
        var response = new MarcarNovedadesComoLeidasResponse();
        await PreExecute();
        return await Task.FromResult(response);
    }
}
