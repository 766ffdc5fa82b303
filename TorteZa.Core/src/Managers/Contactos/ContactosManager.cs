/*
 * Builds the contact lists used for Bizum recipients and keeps a per-user list of frequent
 * contacts. Device contacts come from a cache entry that is backed by IContactoService. Each one
 * is reduced to a name and a phone number normalized by FormatearNumeroTelefono, then deduplicated
 * and sorted by name. Frequent contacts live in a separate cache entry keyed by
 * App.Usuario.CodigoUsuario. AnadirAFrecuentesBizum feeds AddContactoFrecuente, which rewrites
 * that entry, and GetContactosFrecuentesBizum reads it back.
 */
using TorteZa.Core.Helpers;
using TorteZa.Core.Managers.Contactos;
using TorteZa.Core.Models;
using TorteZa.Core.Services;
using TorteZa.Core.Services.Contacto;
using TorteZa.Core.ViewModels.Bizum;
using MvvmCross;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace TorteZa.Core.Managers.Contactos
{
    public class ContactosManager : IContactosManager
    {
        public async Task<List<ContactoItemViewModel>> GetAllContacts()
        {
            List<ContactoItemViewModel> allContactosAux = new();
            IContactoService _contactoService = Mvx.IoCProvider.Resolve<IContactoService>();

            try
            {
                // The service call is passed as a factory, so the cache helper can invoke it when
                // it needs fresh data for this file name under the CACHE_TINY setting.
                var _todosContactosCU = await Mvx.IoCProvider.Resolve<ICacheService>().GetData("contactos_telefono.txt", Constants.CACHE_TINY, async () => await _contactoService.GetAllContacts());

                if (_todosContactosCU != null)
                {
                    foreach (var contactoAux in _todosContactosCU)
                    {
                        if (!string.IsNullOrEmpty(contactoAux.Telefono))
                        {
                            var telefonoFormat = FormatearNumeroTelefono(contactoAux.Telefono);

                            // A contact is skipped when its normalized number is contained in any
                            // number already added, so the first contact in source order wins.
                            // Example: with "+34600111222" stored, a later contact that normalizes
                            // to the same string is dropped.
                            if (!string.IsNullOrEmpty(telefonoFormat) && !allContactosAux.Any(x => x.Telefono.Contains(telefonoFormat)))
                            {
                                allContactosAux.Add(new ContactoItemViewModel
                                {
                                    Nombre = contactoAux.Nombre + " " + contactoAux.Apellidos,
                                    Telefono = telefonoFormat
                                });
                            }
                        }
                    }

                    allContactosAux = allContactosAux?.OrderBy(x => x.Nombre).ToList();

                }
            }
            catch (Exception)
            {
            }

            // Any exception above is swallowed, so callers get the list built so far: empty if the
            // cache read failed, unsorted if the loop stopped partway.
            return allContactosAux;
        }

        public async Task<List<ContactoItemViewModel>> GetContactosFrecuentesBizum()
        {
            var allContactosFrecuentes = new List<ContactoItemViewModel>();

            var data = await Mvx.IoCProvider.Resolve<ICacheService>().ReadCache<List<ContactoItemViewModel>>("contactos_frecuentes.txt", App.Usuario.CodigoUsuario);

            // With no cache entry for this user, the method returns an empty list instead of null.
            if (data != null)
            {
                // Each stored item is copied into a new view model carrying only Nombre and
                // Telefono, then ordered by Nombre.
                allContactosFrecuentes = data.Data.OrderBy(c => c.Nombre).Select(c => new ContactoItemViewModel() { Nombre = c.Nombre, Telefono = c.Telefono }).OrderBy(x => x.Nombre).ToList();
            }

            return allContactosFrecuentes;
        }

        public async Task AnadirAFrecuentesBizum(IList<BizumDestinatarioViewModel> destinatarios)
        {
            // Recipients are awaited one at a time, so each read-modify-write of the
            // frequent-contacts entry starts only after the previous save has returned. A
            // recipient whose phone normalizes to empty is skipped, and a blank name is stored as
            // "Desconocido".
            foreach (var destinatario in destinatarios)
            {
                var telefono = FormatearNumeroTelefono(destinatario.Telefono);
                if (!string.IsNullOrEmpty(telefono))
                {
                    var nombre = !string.IsNullOrWhiteSpace(destinatario.Nombre) ? destinatario.Nombre : "Desconocido";
                    await AddContactoFrecuente(new ContactoItemViewModel { Nombre = nombre, Telefono = telefono });
                }
            }
        }

        private async Task AddContactoFrecuente(ContactoItemViewModel contacto)
        {
            ICacheService _cacheService = Mvx.IoCProvider.Resolve<ICacheService>();

            // A null contact is rejected with BackendException number 99007 rather than ignored.
            if (contacto == null)
            {
                throw new BackendException(new BackendResult()
                {
                    Descripcion = "No podemos añadir a frecuentes un contacto sin haberlo seleccionado previamente",
                    Numero = 99007,
                    Origen = "APP"
                });
            }

            var _telefonoFormateado = FormatearNumeroTelefono(contacto.Telefono);

            if (!string.IsNullOrEmpty(_telefonoFormateado))
            {
                var data = await _cacheService.ReadCache<List<ContactoItemViewModel>>("contactos_frecuentes.txt", App.Usuario.CodigoUsuario);
                var collectionTemp = data?.Data ?? new List<ContactoItemViewModel>();

                // Stored entries with exactly the same normalized phone are removed and the new
                // entry is appended at the end. Re-adding a known number therefore updates its
                // name and moves it last instead of duplicating it.
                if (collectionTemp.Any(arg => arg.Telefono.Equals(_telefonoFormateado)))
                {
                    collectionTemp.RemoveAll(arg => arg.Telefono.Equals(_telefonoFormateado));
                }
                collectionTemp.Add(new ContactoItemViewModel { Nombre = contacto.Nombre, Telefono = _telefonoFormateado });
                // The whole list is written back under the same file name and user code that
                // GetContactosFrecuentesBizum reads.
                await _cacheService.SaveDataToCache(collectionTemp, "contactos_frecuentes.txt", 0, App.Usuario.CodigoUsuario);
            }
        }

        /// <summary>
        /// This is where phone normalization is decided; the duplicate check in GetAllContacts and
        /// the replacement in AddContactoFrecuente both compare values produced here, so changing
        /// it affects matching against numbers already cached.
        /// </summary>
        public string FormatearNumeroTelefono(string telefono)
        {
            return PhoneHelper.ToInternationalPhone(telefono);
        }
    }
}
