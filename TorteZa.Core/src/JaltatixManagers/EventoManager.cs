/*
 * Sends audit events through IAuditoriaEventoService. Each request is filled with empty strings
 * for the fields not supplied, and the returned task has LogExceptions applied. The onboarding
 * variant always sends. The general variant sends only while App.Usuario is set.
 */
using TorteZa.Core.Services;
using TorteZa.Core.Services.Jaltatix;
using MvvmCross;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Auditoria;
using TorteZa.Core.Managers;

namespace TorteZa.Core.JaltatixManagers
{
    public class EventoManager : IEventoManager
    {
        /// <summary>
        /// tipoEvento is stored as its int value. Only dato1 of the optional arguments reaches the
        /// request.
        /// </summary>
        public Task RegistrarEventoOnboarding(EventoAuditoriaEnum tipoEvento, string infoEvento = "", string nif = "00000", string dato1 = "")
        {
            CrearEventoAuditoriaOnboardingRequest requestEvento = new CrearEventoAuditoriaOnboardingRequest()
            {
                TipoEvento = (int)tipoEvento,
                Cuenta1 = "",
                Cuenta2 = "",
                DatoAmpliadoNegocio1 = dato1,
                DatoAmpliadoNegocio2 = "",
                OtrosDatos = "",
                Divisa = "",
                Ticket = "00000000-0000-0000-0000-000000000000"
            };

            return Mvx.IoCProvider.Resolve<IAuditoriaEventoService>().CrearEventoAuditoriaOnboarding(requestEvento).LogExceptions();
        }

        /// <summary>
        /// If requestEvento is given, it is sent as is, so its TipoEvento is not overwritten by
        /// tipoEvento.
        /// </summary>
        public Task RegistrarEvento(EventoAuditoriaEnum tipoEvento, CrearEventoAuditoriaRequest? requestEvento = null)
        {
            CrearEventoAuditoriaRequest? logDataAuditoria = null;
            if (App.Usuario != null)
            {
                if (requestEvento == null)
                {
                    logDataAuditoria = new CrearEventoAuditoriaRequest()
                    {
                        TipoEvento = (int)tipoEvento,
                        Cuenta1 = "",
                        Cuenta2 = "",
                        DatoAmpliadoNegocio1 = "",
                        DatoAmpliadoNegocio2 = "", 
                        OtrosDatos = "",
                        Divisa = ""
                    };

                }
                else
                    logDataAuditoria = requestEvento;
                
                return Mvx.IoCProvider.Resolve<IAuditoriaEventoService>().CrearEventoAuditoria(logDataAuditoria).LogExceptions();
            }
            // With no user set, nothing is sent and an already-completed task is returned, so
            // callers can still await it.
            return Task.FromResult(0);
        }
    }
}
