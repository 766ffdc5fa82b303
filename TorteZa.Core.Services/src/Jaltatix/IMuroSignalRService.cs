/*
 * Contract for a live SignalR hub connection that opens with an access token and raises events for
 * incoming wall messages and file-analysis results.
 */
using TorteZa.Core.Models;
using Microsoft.AspNetCore.SignalR.Client;

namespace TorteZa.Core.Services.Jaltatix;

public interface IMuroSignalRService
{
    event EventHandler<MuroReceiveMessage> OnReceiveMessage;
    event EventHandler<MensajePostAnalisis> OnResultAnalyzeFile;

    HubConnection ConexionActiva();

    Task<HubConnection> AbrirConexion(string accessToken);

    Task CerrarConexion();
}
