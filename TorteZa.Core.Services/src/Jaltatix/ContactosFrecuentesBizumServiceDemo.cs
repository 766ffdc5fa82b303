/*
 * Answers the frequent Bizum contacts contract with a fixed list of two contacts instead of
 * calling a remote service. Both the save and the read method await the inherited PreExecute first
 * and then build the same list, so a save never changes what a later read returns.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum.ContactosFrecuentes;
using Refit;

namespace TorteZa.Core.Services.Jaltatix;

public class ContactosFrecuentesBizumServiceDemo : BaseServiceDemo, IContactosFrecuentesBizumService
{
    public async Task<GuardarContactosFrecuentesBizumResponse> GuardarContactosFrecuentes([Body] GuardarContactosFrecuentesBizumRequest request)
    {
        await PreExecute();
        // The request is never read, so any input, null included, gets this same two-contact reply
        // rather than an echo of what was sent.
        return new GuardarContactosFrecuentesBizumResponse()
        {
            ContactosFrecuentes = new List<ContactosFrecuentesBizum>()
            {
                new ContactosFrecuentesBizum()
                {
                    // The two entries share a name and differ only by IdContacto and Telefono, so
                    // code that keys on the name sees a duplicate.
                    IdContacto = 1,
                    Nombre = "Nombre contacto Demo1",
                    Telefono = "600000001"
                },
                new ContactosFrecuentesBizum()
                {
                    IdContacto = 2,
                    Nombre = "Nombre contacto Demo1",
                    Telefono = "600000002"
                }
            },
            Rejected = false,
            RejectedMessage = string.Empty
        };
    }


    public async Task<ObtenerContactosFrecuentesBizumResponse> ObtenerContactosFrecuentes()
    {
        await PreExecute();
        return new ObtenerContactosFrecuentesBizumResponse()
        {
            ContactosFrecuentes = new List<ContactosFrecuentesBizum>()
            {
                new ContactosFrecuentesBizum()
                {
                    IdContacto = 1,
                    Nombre = "Nombre contacto Demo1",
                    Telefono = "600000001"
                },
                new ContactosFrecuentesBizum()
                {
                    IdContacto =2 ,
                    Nombre = "Nombre contacto Demo1",
                    Telefono = "600000002"
                }
            },
            Rejected = false,
            RejectedMessage = string.Empty
        };
    }
}
