/*
 * Fakes the Ceca user-management calls: starting and finishing a signed operation and opening a
 * session. Each method awaits the inherited PreExecute and returns a fixed response with success
 * values, and the request body is never read.
 */
using System;
using System.Threading.Tasks;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum.GestionUsuario;
using Refit;

namespace TorteZa.Core.Services.Jaltatix;

public class GestionUsuarioCecaServiceDemo : BaseServiceDemo, IGestionUsuarioCecaService
{
    public async Task<FinalizarGestionUsuarioCecaResponse> FinalizarGestionUsuarioCeca([Body] FinalizarOperacionRequest request)
    {
        // Unlike the Bizum finish replies, this uses EstadoFirma.Aceptada and an empty CodigoError
        // and sets no rejection fields, so those keep their defaults.
        var response = new FinalizarGestionUsuarioCecaResponse()
        {
            EstadoFirma = EstadoFirma.Aceptada,
            Titulo = "Operación Aceptada Correctamente",
            Mensaje = "La Operación de contratación del seguro ha sido realizada satisfactoriamente",
            CodigoError = string.Empty
        };

        await PreExecute();
        return await Task.FromResult(response);
    }

    public async Task<IniciarOperacionResponse> IniciarGestionUsuarioCeca([Body] IniciarGestionUsuarioCecaRequest request)
    {
        // Built before PreExecute is awaited; awaiting Task.FromResult afterwards just returns
        // this object.
        var response = new IniciarOperacionResponse()
        {
            Error = false,
            IdOperacion = Guid.NewGuid().ToString(),
            Mensaje = string.Empty,
            UrlFirma = "https://www.dummy.com/dummyurl",
            Rejected = false,
            RejectedMessage = string.Empty,
        };
        await PreExecute();
        return await Task.FromResult(response);
    }

    public async Task<InicioSesionCecaResponse> InicioSesionCeca([Body] InicioSesionCecaRequest request)
    {
            await PreExecute();

            // The session id, keys and IdSesionCeca are constant strings, so every sign-in yields
            // the same session, and EstadoConexion is always Correcto.
            return new InicioSesionCecaResponse()
            {
                SessionId = "6djnI3Gm1jJUUfqHNg7Zj4tKW7blXtLbZ_9zParL.desabeweb",
                ClaveCifrado = "000000000000000000000000000000000000000000000000",
                ClaveCifradoBase64 = "MDAwMDAwMDAwMDAwMDAwMDAwMDAwMDAwMDAwMDAwMDAwMDAwMDAwMDAwMDAwMDAw",
                EstadoConexion = ErrorConexionType.Correcto,
                IdSesionCeca = "CAZRES2ZXXX2024070312575977912210",
                Rejected = false,
                RejectedMessage = string.Empty,
            };
        }
}
