/*
 * Declares a Refit client with a single GET that takes no arguments and returns the prestamos-its
 * loan listing.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Prestamos.Its;
using Refit;
using System.Threading.Tasks;

namespace TorteZa.Core.Services.Jaltatix
{
    public interface IPrestamosItsService
    {
        [Get("/api/prestamos-its/consulta/prestamos")]
        Task<GetPrestamosResponse> GetPrestamos();
    }
}
