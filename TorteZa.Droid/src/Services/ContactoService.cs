/*
 * Reads every phone row of the device contacts provider into view-model items, sorted by display
 * name. One item is made per phone number, so a contact with two numbers appears twice. The given
 * and family names come from splitting the display name at its first space.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Android.App;
using TorteZa.Core.Services;
using TorteZa.Core.Services.Contacto;

namespace TorteZa.Droid.Services
{
    public class ContactoService : IContactoService
    {
        /// <summary>
        /// Reads each phone number of the device's contacts with the contact's given and family
        /// names.
        /// </summary>
        public Task<List<ContactoItemViewModel>> GetAllContacts()
        {
            var contactos = new List<ContactoItemViewModel>();
            var uri = Android.Net.Uri.Parse("content://com.android.contacts/data/phones");
            // Only the display name and the number column are requested, and the provider sorts by
            // display_name.
            var cursor = Application.Context.ContentResolver.Query(uri, new[] { "display_name", "data1" }, null, null, "display_name");
            // A null cursor leaves the list empty rather than failing.
            if (cursor != null)
            {
                while (cursor.MoveToNext())
                {
                    var nombre = cursor.GetString(cursor.GetColumnIndex("display_name")) ?? string.Empty;
                    // Example: "Ana María López" splits at index 3 into Nombre "Ana" and Apellidos
                    // "María López"; a name without a space goes whole into Nombre with empty
                    // Apellidos.
                    var separador = nombre.IndexOf(' ');
                    contactos.Add(new ContactoItemViewModel
                    {
                        Nombre = separador < 0 ? nombre : nombre.Substring(0, separador),
                        Apellidos = separador < 0 ? string.Empty : nombre.Substring(separador + 1),
                        Telefono = cursor.GetString(cursor.GetColumnIndex("data1")),
                    });
                }
                // The cursor is closed once every row has been copied.
                cursor.Close();
            }
            return Task.FromResult(contactos);
        }
    }
}
