/*
 * Keeps an in-memory book of prepaid cards that every instance shares, and answers the profile
 * photo and prepaid-card calls from it. Listing, validating and adding are single calls. Changing
 * and removing use a start and finish pair: the start step edits the book and returns a new
 * operation id with a fixed signing link, and the finish step returns the demo receipt without
 * reading the request. Every public call awaits PreExecute, and all new entries go through
 * AltaTarjetaPrepago, which numbers them.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Perfilado;
using Refit;

namespace TorteZa.Core.Services.Jaltatix
{
    /// <summary>
    /// The profile photo and the address book of prepaid cards, kept like the payee book: the
    /// change is made when the operation starts and the finish step hands back the receipt.
    /// </summary>
    public partial class PerfilServiceDemo : BaseServiceDemo, IPerfilService
    {
        /// <summary>
        /// Static, so every instance and caller sees the same cards until the process restarts; the
        /// book starts empty.
        /// </summary>
        private static List<RegistroAgendaTarjetaPrepagoDto> listaTarjetasPrepago = new List<RegistroAgendaTarjetaPrepagoDto>();

        public async Task<GetFotoResponse> ObtenerFoto()
        {
            await PreExecute();
            // There is never a photo; callers always get a response whose Foto is null.
            return new GetFotoResponse { Foto = null };
        }

        public async Task<GetAgendaTarjetasPrepagoResponse> GetAgendaTarjetasPrepago()
        {
            await PreExecute();
            // ToList hands back a new list, so adding to it or removing from it leaves the book
            // alone. The entries are the same objects, though, so editing one edits the stored
            // card.
            return new GetAgendaTarjetasPrepagoResponse { Registros = listaTarjetasPrepago.ToList() };
        }

        /// <summary>
        /// A card number is taken as valid when it has 16 digits.
        /// </summary>
        public async Task<ValidarTarjetaPrepagoResponse> ValidarTarjetaPrepago([AliasAs("numeroTarjeta")] string numeroTarjeta)
        {
            await PreExecute();
            // Only spaces are removed: '1234 5678 9012 3456' becomes 16 digits and is valid.
            // Dashes fail, and so does a null number, which becomes an empty string. char.IsDigit
            // also accepts decimal digits of other scripts.
            var numero = numeroTarjeta?.Replace(" ", "") ?? "";
            return new ValidarTarjetaPrepagoResponse { IsValid = numero.Length == 16 && numero.All(char.IsDigit) };
        }

        public async Task<AddAgendaTarjetasPrepagoResponse> AddTarjetaPrepago([Body] AddAgendaTarjetaPrepagoRequest request)
        {
            await PreExecute();
            // A null request or TarjetaPrepago throws before anything is added, and the card is
            // added only after PreExecute completes.
            var tarjeta = request.TarjetaPrepago;
            AltaTarjetaPrepago(tarjeta.Nombre, tarjeta.Alias, tarjeta.NumeroTarjeta);
            return new AddAgendaTarjetasPrepagoResponse { Error = false, Mensaje = "" };
        }

        public async Task<IniciarOperacionAltaTarjetaPrepagoResponse> IniciarOperacionAltaTarjetaPrepago([Body] IniciarOperacionAltaTarjetaPrepagoRequest request)
        {
            // The card is stored before PreExecute is awaited, so it stays in the book even if
            // PreExecute throws. The returned operation id is kept nowhere.
            AltaTarjetaPrepago(request.Nombre, request.Alias, request.NumeroTarjeta);
            await PreExecute();
            return new IniciarOperacionAltaTarjetaPrepagoResponse
            {
                Error = false,
                Mensaje = "",
                EsPrepago = true,
                IdOperacion = Guid.NewGuid().ToString(),
                UrlFirma = "https://www.dummy.com/dummyurl"
            };
        }

        public async Task<FinalizarOperacionAltaTarjetaPrepagoResponse> FinalizarOperacionAltaTarjetaPrepago([Body] FinalizarOperacionRequest request)
        {
            // The request is not read, so any operation id is accepted. The receipt bytes are
            // decoded afresh from the demo file on each call.
            await PreExecute();
            return new FinalizarOperacionAltaTarjetaPrepagoResponse
            {
                Error = false,
                PendienteFirma = false,
                NombreDocumento = "Justificante.pdf",
                Justificante = Convert.FromBase64String(DemoConstants.FicheroDemoBase64)
            };
        }

        public async Task<IniciarOperacionResponse> IniciarOperacionModificarTarjetasPrepago([Body] IniciarOperacionModificarTarjetaPrepagoRequest request)
        {
            // An unknown id changes nothing and the call still answers success. Every field is
            // overwritten, with null too if the request holds null, and the modification date is
            // refreshed.
            var registro = listaTarjetasPrepago.FirstOrDefault(x => x.Id == request.Id);
            if (registro != null)
            {
                registro.Nombre = request.Nombre;
                registro.Alias = request.Alias;
                registro.NumeroTarjeta = request.NumeroTarjeta;
                registro.FechaUltimaModificacion = DateTime.Now;
            }
            await PreExecute();
            return new IniciarOperacionResponse { Error = false, Mensaje = "", IdOperacion = Guid.NewGuid().ToString(), UrlFirma = "https://www.dummy.com/dummyurl" };
        }

        public async Task<FinalizarOperacionModificarTarjetaPrepagoResponse> FinalizarOperacionModificarTarjetaPrepago([Body] FinalizarOperacionRequest request)
        {
            await PreExecute();
            return new FinalizarOperacionModificarTarjetaPrepagoResponse
            {
                Error = false,
                PendienteFirma = false,
                NombreDocumento = "Justificante.pdf",
                Justificante = Convert.FromBase64String(DemoConstants.FicheroDemoBase64)
            };
        }

        public async Task<IniciarOperacionResponse> IniciarOperacionBajaTarjetaPrepago([Body] IniciarOperacionBajaTarjetaPrepagoRequest request)
        {
            // RemoveAll drops every entry with that id, and none when the id is unknown; the
            // answer is success either way.
            listaTarjetasPrepago.RemoveAll(x => x.Id == request.IdRegistroAgendaTarjetaPrepago);
            await PreExecute();
            return new IniciarOperacionResponse { Error = false, Mensaje = "", IdOperacion = Guid.NewGuid().ToString(), UrlFirma = "https://www.dummy.com/dummyurl" };
        }

        public async Task<FinalizarOperacionBajaTarjetaPrepagoResponse> FinalizarOperacionBajaTarjetaPrepago([Body] FinalizarOperacionRequest request)
        {
            await PreExecute();
            return new FinalizarOperacionBajaTarjetaPrepagoResponse
            {
                Error = false,
                PendienteFirma = false,
                NombreDocumento = "Justificante.pdf",
                Justificante = Convert.FromBase64String(DemoConstants.FicheroDemoBase64)
            };
        }

        private static void AltaTarjetaPrepago(string nombre, string alias, string numeroTarjeta)
        {
            // Each id is the highest current id plus one, or 1 for an empty book. With ids 1, 2
            // and 5 the next is 6; if 5 was removed first it is 3, so the ids of removed cards can
            // come back.
            listaTarjetasPrepago.Add(new RegistroAgendaTarjetaPrepagoDto
            {
                Id = listaTarjetasPrepago.Count == 0 ? 1 : listaTarjetasPrepago.Max(x => x.Id) + 1,
                Nombre = nombre,
                Alias = alias,
                NumeroTarjeta = numeroTarjeta,
                FechaUltimaModificacion = DateTime.Now
            });
        }
    }
}
