/*
 * Saves and reads the user's frequent Bizum contacts through the contacts service, with each call
 * wrapped in GetDataNoCacheJaltatix. Saving maps each recipient view model to a request entry with
 * a normalized phone number. Reading takes no parameters.
 */
using TorteZa.Core.Services;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum.ContactosFrecuentes;
using MvvmCross;
using System.Collections.Generic;
using System.Threading.Tasks;
using TorteZa.Core.ViewModels;
using TorteZa.Core.ViewModels.Bizum;
using TorteZa.Core.Services.Jaltatix;

namespace TorteZa.Core.JaltatixManagers
{
    public class ContactosFrecuentesBizumManager : IContactosFrecuentesBizumManager
    {
        public async Task<GuardarContactosFrecuentesBizumResponse> GuardarContactosFrecuentes(List<BizumDestinatarioViewModel> destinatarios)
        {
            var _contactosFrecuentesService = Mvx.IoCProvider.Resolve<IContactosFrecuentesBizumService>();
            var _cacheService = Mvx.IoCProvider.Resolve<ICacheService>();

            var request = new GuardarContactosFrecuentesBizumRequest()
            {
                ContactosFrecuentes = MappingContactosFrecuentesToRequest(destinatarios)
            };

            return await _cacheService.GetDataNoCacheJaltatix<GuardarContactosFrecuentesBizumResponse>(async () =>
            {
                return await _contactosFrecuentesService.GuardarContactosFrecuentes(request);
            });
        }

        public async Task<ObtenerContactosFrecuentesBizumResponse> ObtenerContactosFrecuentes()
        {
            var _contactosFrecuentesService = Mvx.IoCProvider.Resolve<IContactosFrecuentesBizumService>();

            return await Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix<ObtenerContactosFrecuentesBizumResponse>(async () =>
            {
                return await _contactosFrecuentesService.ObtenerContactosFrecuentes();
            });
        }

        private IEnumerable<GuardarContactosFrecuentesBizum> MappingContactosFrecuentesToRequest(List<BizumDestinatarioViewModel> destinatarios)
        {
            // Builds the whole list eagerly, in input order. A null list, or a recipient with a
            // null Telefono, throws a NullReferenceException here.
            var listaDestinatarios = new List<GuardarContactosFrecuentesBizum>();
            foreach (var destinatario in destinatarios)
            {
                var destinatarioMapping = new GuardarContactosFrecuentesBizum()
                {
                    Nombre = destinatario.Nombre,
                    Telefono = destinatario.Telefono.Replace("+34", "").Replace('\u00A0', ' ').Replace("-", "").Replace("(", "").Replace(")", "").Replace(" ", "")
                };
                listaDestinatarios.Add(destinatarioMapping);
            }

            return listaDestinatarios;
        }
    }
}
