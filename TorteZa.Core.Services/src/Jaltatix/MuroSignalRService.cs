using TorteZa.Core.Models;
using Microsoft.AspNetCore.Http.Connections;
using Microsoft.AspNetCore.Http.Connections.Client;
using Microsoft.AspNetCore.SignalR.Client;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using System;
using System.Threading.Tasks;


namespace TorteZa.Core.Services.Jaltatix;

public class MuroSignalRService : IMuroSignalRService
{
    public event EventHandler<MuroReceiveMessage> OnReceiveMessage;
    public event EventHandler<MensajePostAnalisis> OnResultAnalyzeFile;

    private HubConnection _conexionActual { get; set; }

    public HubConnection ConexionActiva()
    {
        // In demo mode callers always get null, even while a connection is open.
        if (ApiSettings.ModoDemoActivo)
        {
            return null;
        }
        return _conexionActual;
    }

	/// <summary>
	/// Abre la conexión SignalR con el hub del MURO de Jaltatix.
	/// </summary>
	public async Task<HubConnection> AbrirConexion(string accessToken)
	{
		// Cerramos conexión si existiese una abierta
		if (_conexionActual != null)
		{
			await CerrarConexion();
		}

		var murouri = new Uri(ApiSettings.JaltatixMUROHubUrl);
		var hubConnection = new HubConnectionBuilder()
			.WithUrl(murouri, options =>
			{
				// Cuando se especifica una url, se intenta la negociación a no ser que se especifique esta opción
				options.SkipNegotiation = true;

				// Se agregan Headers al request
				options.AccessTokenProvider = () => Task.FromResult(accessToken);

				// En la negociación se especifica qué tipo de transporte se va a usar
				options.Transports = HttpTransportType.WebSockets;

				// SignalR no acepta cambiar el valor de la cabecera host cuando se especifica una uri
				options.Headers.Add("Host", murouri.Host);
			})
			.ConfigureLogging(obj => { obj.AddDebug(); obj.SetMinimumLevel(LogLevel.Debug); })
			.Build();

		// Listener de cierre de conexión
		hubConnection.Closed += HubConnection_Closed;

		// Timeout
		hubConnection.ServerTimeout = TimeSpan.FromMinutes(15);
		// The connection is stored only after StartAsync succeeds, so a failed start leaves
		// _conexionActual null and the Closed handler stays attached only to the discarded
		// connection.
		await hubConnection.StartAsync();
		_conexionActual = hubConnection;

		// Se especifican los manejadores de respuesta por parte del servidor
		hubConnection.On<string>("ReceiveMessage", ReceiveMessageHandler);
		// Handlers are registered after the connection has started, so server messages arriving in
		// between have no handler.
		hubConnection.On<string>("ResultAnalyzeFile", ResultAnalyzeFileHandler);

		return hubConnection;
	}

    /// <summary>
    /// Detaching the handler and clearing the field lets the next AbrirConexion build a fresh
    /// connection instead of stopping a dead one.
    /// </summary>
    private async Task HubConnection_Closed(Exception arg)
    {
        if (_conexionActual != null)
        {
            _conexionActual.Closed -= HubConnection_Closed;
            _conexionActual = null;
        }
    }

    public async Task CerrarConexion()
    {
        if (_conexionActual != null)
        {
            // The handler is removed before StopAsync so a deliberate close does not also run
            // HubConnection_Closed.
            _conexionActual.Closed -= HubConnection_Closed;
            await _conexionActual.StopAsync();
            _conexionActual = null;
        }
    }

	void ResultAnalyzeFileHandler(string msg)
	{
		// Each message arrives as a JSON string; a payload that does not match the model makes
		// DeserializeObject throw inside the SignalR handler.
		var mensaje = JsonConvert.DeserializeObject<MensajePostAnalisis>(msg);
		OnResultAnalyzeFile?.Invoke(this, mensaje);
	}

	void ReceiveMessageHandler(string msg)
    {
        var mensaje = JsonConvert.DeserializeObject<MuroReceiveMessage>(msg);
		OnReceiveMessage?.Invoke(this, mensaje);
	}
}
