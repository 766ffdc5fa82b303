/*
 * Serves the detail query of IDomiciliacionesConfigurarAutorizacionService with one fixed, fully
 * signed record instead of a lookup. Identifiers, references and limits are constants, IdOperacion
 * is a new Guid on each call, and every date comes from the clock. The ConfigurarAutorizacion
 * alias shortens the response type's namespace. The inherited PreExecute is awaited after the
 * record is built and before it is returned.
 */
using System;
using System.Collections.Generic;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Domiciliaciones;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Domiciliaciones.Responses;
using System.Threading.Tasks;
using Refit;
using ConfigurarAutorizacion = Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Domiciliaciones.ConfigurarAutorizacion;

namespace TorteZa.Core.Services.Jaltatix.Domiciliaciones
{

public class DomiciliacionesConfigurarAutorizacionServiceDemo : BaseServiceDemo, IDomiciliacionesConfigurarAutorizacionService
{
    #region Overrides
    public async Task<
        ConfigurarAutorizacion.GetDetalleOperacionConfigurarAutorizacionDomiciliacionResponse>
        GetDetalleOperacionConfigurarAutorizacion(
            [AliasAs("idOperacion")] Guid idOperacion)
    {
        // TipoAutorizacionActual Generica and TipoAutorizacionNueva Especifica describe a change
        // from one authorisation type to the other. The specific and restricted limits are both
        // 20, since new Decimal(20) equals 20m.
        var response = new ConfigurarAutorizacion.GetDetalleOperacionConfigurarAutorizacionDomiciliacionResponse
        {
            IdOperacion = Guid.NewGuid(),
            Estado = EstadoOperacionDomiciliaciones.Firmada,
            FechaFirma = DateTime.Now,
            FechaOrden = DateTime.Now,
            Ordenante = "ORDENANTE DEMO",
            TipoAutorizacionActual = TipoAutorizacion.Generica,
            TipoAutorizacionNueva = TipoAutorizacion.Especifica,
            TitularDomiciliacion = "TITULAR DEMO",
            CuentaCargo = "12345678901234567890",
            Emisora = "EMISORA DEMO",
            FechaOperacion = DateTime.Now,
            AutorizacionesEspecificas = new List<AutorizacionEspecifica>
            {
                new()
                {
                    HastaImporte = new Decimal(20),
                    HastaFechaVencimiento = DateTime.Now
                }
            },
            AutorizacionRestringida = new AutorizacionRestringida
            {
                HastaImporte = new Decimal(20),
                HastaFechaVencimiento = DateTime.Now
            },
            NumeroServicio = "123156456",
            ReferenciaAbonado = "13216546546",
            ReferenciaDomiciliacion = "2312165465",
            ReferenciaMandato = "21312316546",
            Firmantes = new()
            {
                DatosFirmantes = new List<Firmante>
                {
                    new Firmante
                    {
                        // The signer's FechaFirma is one minute behind the clock, so a call at
                        // 10:00 gives 09:59 and the signer's date comes before the operation's own
                        // FechaFirma. With this one signed signer, FirmasAceptadas 1 and
                        // FirmasPendientes 0 agree, and both pending flags are false.
                        FechaFirma = DateTime.Now.AddMinutes(-1),
                        Firmado = true,
                        IdFirmante = "IdFirmanteDemo",
                        Ip = "203.0.113.88"
                    }
                },
                FirmasAceptadas = 1,
                FirmasPendientes = 0,
                IsFirmasPendientes = false,
                IsFirmaUsuarioPendiente = false
            }
        };
        await PreExecute();
        return await Task.FromResult(response);
    }

    #endregion
}
}
