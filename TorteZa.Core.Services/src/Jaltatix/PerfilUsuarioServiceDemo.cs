/*
 * Serves fixed user-profile data through the same IPerfilUsuarioService contract as the real
 * profile service. A single static configuration object is built once and attached to the profile
 * in every response from ActualizarPerfil and ObtenerPerfil. Each method builds its response
 * first, then awaits PreExecute from the base class, and only then returns the prepared object.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario.PerfilUsuario;
using Refit;

namespace TorteZa.Core.Services.Jaltatix;

public class PerfilUsuarioServiceDemo : BaseServiceDemo, IPerfilUsuarioService
{
    /// <summary>
    /// Static fields are initialized once per type, so every DateTime.Now offset below is fixed
    /// when the class is first used, not on each request. Over a long-running process these windows
    /// stay anchored to that moment. All responses share this one instance by reference, so a
    /// caller that edits it changes what later calls return.
    /// </summary>
    private static readonly PerfilConfiguracion configuracion =
        new ()
        {
            EstiloCuentasDashboard = TipoEstiloDashboard.TipoA,
            EstiloPublicidadDashboard = TipoEstiloDashboard.TipoA,
            EstiloTarjetasDashboard = TipoEstiloDashboard.TipoA,
            Beltelin = new BeltelinConfiguracion() { Nombre = "NombreDemo", Telefono = "123456789" },
            ModoDiscretoActivo = false,
            ModoDiscretoPermanente = false,
            MostrarSugerenciaTraspasoACuentaContucasa = true,
            Notificaciones = new NotificacionesConfiguracion()
                { AcceptTerms = true, CountShowOnboarding = 3 },
            OnboardingIbd = new OnboardingIbdConfiguracion() { CountShowBanner = 3, TieneContratoIbd = true },
            Pfm = new PerfilConfiguracionPfm()
            {
                Feed = new PerfilConfiguracionPfmFeed() { Excluido = false, Visible = true },
                Finanzas = new PerfilConfiguracionPfmFinanzas()
                {
                    Activado = true,
                    CondicionesAceptadasFecha = DateTime.Now.AddDays(-30),
                    Visible = true,
                    CondicionesAceptadasVersion = "10,0,0",
                    Filtro = new PerfilConfiguracionPfmFinanzasFiltro()
                    {
                        FechaInicio = DateTime.Now.AddDays(-60),
                        FechaFin = DateTime.Now.AddDays(60),
                        Periodicidad = TipoPeriodicidadPfm.Mensual
                    },
                    ListadoGraficasFavoritas = new List<PerfilConfiguracionPfmFinanzasFiltroGrafica>()
                    {
                        new ()
                        {
                            // The first favourite chart runs from 60 days before to 60 days after
                            // initialization, a 120-day window that matches the general filter.
                            // The next two charts span 30 days (-20 to +10) and 20 days (-10 to
                            // +10).
                            FechaInicio = DateTime.Now.AddDays(-60),
                            FechaFin = DateTime.Now.AddDays(60),
                            Periodicidad = TipoPeriodicidadPfm.Mensual,
                            TipoInforme = TipoInformePfm.ResumenGastos
                        },
                        new ()
                        {
                            FechaInicio = DateTime.Now.AddDays(-20),
                            FechaFin = DateTime.Now.AddDays(10),
                            Periodicidad = TipoPeriodicidadPfm.Trimestral,
                            TipoInforme = TipoInformePfm.Comparativo
                        },
                        new ()
                        {
                            FechaInicio = DateTime.Now.AddDays(-10),
                            FechaFin = DateTime.Now.AddDays(10),
                            Periodicidad = TipoPeriodicidadPfm.Mensual,
                            TipoInforme = TipoInformePfm.Presupuestos
                        }
                    },
                    UltimaVersionCampanaMostrada = 1
                }
            }
        };

    public async Task<ActualizarPerfilResponse> ActualizarPerfil([Body] ActualizarPerfilRequest request)
    {
        // A new response wrapper is created on each call, but it carries the shared configuration.
        // Rejected is false and the message is empty, so the result reports a successful update.
        var response = new ActualizarPerfilResponse()
        {
            PerfilUsuario = new PerfilUsuario()
            {
                Configuracion = configuracion
            },
            Rejected = false,
            RejectedMessage = string.Empty
        };

        // PreExecute runs after the response is built and before it is returned. If it throws, the
        // call faults and no response is delivered. Task.FromResult gives an already-completed
        // task, so the final await yields the value at once.
        await PreExecute();
        return await Task.FromResult(response);
    }

    public async Task<ObtenerPerfilResponse> ObtenerPerfil()
    {
        // Unlike the static configuration, these timestamps are computed on each call. Creation is
        // one hour before now and modification is 30 minutes before now, so modification always
        // falls after creation.
        var response = new ObtenerPerfilResponse()
        {
            PerfilUsuario = new()
            {
                Id = 12345,
                Configuracion = configuracion,
                Contrato = "A12345",
                FechaCreacion = DateTime.Now.AddHours(-1),
                FechaModificacion = DateTime.Now.AddMinutes(-30),
                MostrarFido = true,
                MostrarResumen = true,
                MostrarSeguroVidaPersonalDigital = true,
                MostrarHistorialNotificaciones = true,
                TipoUsuarioEnum = TipoUsuario.Normal,
                Usuario = "12345678"
            },
            Rejected = false,
            RejectedMessage = string.Empty
        };

        await PreExecute();
        return await Task.FromResult(response);
    }
}
