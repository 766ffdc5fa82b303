/*
 * Implements IUtilsService with a fixed currency catalogue. ObtenerMonedas builds a new list of 16
 * ISO 4217 code and symbol pairs on every call, awaits the inherited PreExecute, and returns the
 * list in an already completed task.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Utils;

namespace TorteZa.Core.Services.Jaltatix
{
    public class UtilsServiceDemo : BaseServiceDemo, IUtilsService
    {
        public async Task<ObtenerMonedasResponse> ObtenerMonedas()
        {
            // Symbols are not unique: $ serves USD, CAD, MXN and AUD, ¥ serves JPY and CNY, and kr
            // serves SEK and NOK. Match currencies on CodigoIso. The MAD symbol ends in U+200F,
            // the right-to-left mark, which changes the string length and its bidirectional
            // layout.
            ObtenerMonedasResponse response = new ObtenerMonedasResponse()
            {
                Result = new List<MonedaDto>()
                {
                    new MonedaDto() { CodigoIso = "USD", Simbolo = "$" },
                    new MonedaDto() { CodigoIso = "CAD", Simbolo = "$" },
                    new MonedaDto() { CodigoIso = "GBP", Simbolo = "£" },
                    new MonedaDto() { CodigoIso = "CHF", Simbolo = "CHF" },
                    new MonedaDto() { CodigoIso = "SEK", Simbolo = "kr" },
                    new MonedaDto() { CodigoIso = "DKK", Simbolo = "kr." },
                    new MonedaDto() { CodigoIso = "NOK", Simbolo = "kr" },
                    new MonedaDto() { CodigoIso = "JPY", Simbolo = "¥" },
                    new MonedaDto() { CodigoIso = "MAD", Simbolo = "د.م.\u200F" },
                    new MonedaDto() { CodigoIso = "MXN", Simbolo = "$" },
                    new MonedaDto() { CodigoIso = "AUD", Simbolo = "$" },
                    new MonedaDto() { CodigoIso = "PLN", Simbolo = "zł" },
                    new MonedaDto() { CodigoIso = "CNY", Simbolo = "¥" },
                    new MonedaDto() { CodigoIso = "EUR", Simbolo = "€" },
                    new MonedaDto() { CodigoIso = "ZAR", Simbolo = "R" },
                    new MonedaDto() { CodigoIso = "RON", Simbolo = "RON" },
                }
            };

            // PreExecute runs after the list is built, and any exception it throws reaches the
            // caller.
            await PreExecute();

            return await Task.FromResult(response);
        }
    }
}
