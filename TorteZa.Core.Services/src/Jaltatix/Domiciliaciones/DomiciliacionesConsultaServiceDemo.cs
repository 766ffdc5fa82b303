/*
 * Returns the same list of four records for any GetDomiciliaciones request, so no request value
 * changes the result. The records share the account value and the holder text. They differ in
 * reference, type and the two Permite flags.
 */
using System;
using System.Collections.Generic;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Domiciliaciones;
using System.Threading.Tasks;

namespace TorteZa.Core.Services.Jaltatix.Domiciliaciones
{

public class DomiciliacionesConsultaServiceDemo : BaseServiceDemo, IDomiciliacionesConsultaService
{
    public async Task<GetDomiciliacionesResponse> GetDomiciliaciones(GetDomiciliacionesRequest request)
    {
        // PreExecute runs before the list is built, so an exception from it leaves no response at
        // all.
        await PreExecute();
        return new GetDomiciliacionesResponse
        {
            Cuenta = "XX0000000000000000000000",
            Domiciliaciones = new List<AgrDomiciliaciones>
            {
                new()
                {
                    // Across the four records, PermiteCancelacion and PermiteModificacion take
                    // each of their four combinations exactly once: false/true, false/false,
                    // true/false and true/true. FechaUltimaOperacion is the same constructed date
                    // in every record, unlike the clock-based dates in the other services.
                    Iban = "XX0000000000000000000000",
                    NombreEmisor = "MUTUA EJEMPLO PREVISION SL",
                    TitularDomiciliacion = "Nombre del titular domiciliacion",
                    FechaUltimaOperacion = new DateTime(2024, 06, 24),
                    PermiteCancelacion = false,
                    PermiteModificacion = true,
                    ReferenciaMandato = "PRUEBA BANCA 32",
                    TipoDomiciliacion = TipoDomiciliacion.Pago
                },
                new()
                {
                    Iban = "XX0000000000000000000000",
                    NombreEmisor = "MUTUA EJEMPLO PREVISION SL",
                    TitularDomiciliacion = "Nombre del titular domiciliacion",
                    FechaUltimaOperacion = new DateTime(2024, 06, 24),
                    PermiteCancelacion = false,
                    PermiteModificacion = false,
                    ReferenciaMandato = "PRUEBA BANCA 31",
                    TipoDomiciliacion = TipoDomiciliacion.Vigente
                },
                new()
                {
                    Iban = "XX0000000000000000000000",
                    NombreEmisor = "TALLERES EJEMPLO RECAMBIOS SL",
                    TitularDomiciliacion = "Nombre del titular domiciliacion",
                    FechaUltimaOperacion = new DateTime(2024, 06, 24),
                    PermiteCancelacion = true,
                    PermiteModificacion = false,
                    ReferenciaMandato = "PRUEBA BANCA 33",
                    TipoDomiciliacion = TipoDomiciliacion.Vencimiento
                },
                new()
                {
                    Iban = "XX0000000000000000000000",
                    NombreEmisor = "TALLERES EJEMPLO RECAMBIOS SL",
                    TitularDomiciliacion = "Nombre del titular domiciliacion",
                    FechaUltimaOperacion = new DateTime(2024, 06, 24),
                    PermiteCancelacion = true,
                    PermiteModificacion = true,
                    ReferenciaMandato = "PRUEBA BANCA 34",
                    TipoDomiciliacion = TipoDomiciliacion.Vigente
                }
            },
            VerMas = false
        };
    }
}
}
