/*
 * Returns canned fund-order pages instead of calling a back end, so the mobile banking screens
 * that list fund orders can run against fixed data. ObtenerOrdenes builds its result from
 * request.Pagina alone: page 0 gets a long list with VerMas set to true, page 1 gets two entries
 * with VerMas false, and any other page gets an empty list with VerMas false. Once the response is
 * built, it awaits PreExecute from BaseServiceDemo and then returns the response. No state is kept
 * between calls, so every call rebuilds its entries and rereads the clock.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Fondos;
using Refit;

namespace TorteZa.Core.Services.Jaltatix
{
    public partial class FondosJaltatixServiceDemo : BaseServiceDemo, IFondosJaltatixService
    {
        /// <summary>
        /// Only request.Pagina is read; every other field of the request is ignored. If request is
        /// a null reference, reading Pagina throws before any response is built or PreExecute runs.
        /// The Refit [Query] attribute marks the request for query-string binding on the
        /// IFondosJaltatixService signature. The body does not depend on it. Paging example: Pagina
        /// 0 returns the long list with VerMas true, Pagina 1 returns two orders with VerMas false,
        /// and Pagina 2 or -1 skips both branches. Those last two return the default built just
        /// below.
        /// </summary>
        public async Task<GetOrdenesFondosResponse> ObtenerOrdenes([Query] GetOrdenesFondosRequest request)
        {
            // This default is what callers get for any page outside 0 and 1. The empty collection
            // expression gives OrdenesFondos a list with no items, not null, so a caller can
            // enumerate it without a null check. VerMas false tells the caller there are no
            // further pages. The two page branches below replace this object entirely rather than
            // changing it. Removing this initializer would leave response unassigned on the
            // fall-through path, and the method would not compile.
            GetOrdenesFondosResponse response = new()
            {
                OrdenesFondos = [],
                VerMas = false
            };
            // The first page. The two page checks are separate if statements, not else-if. Pagina
            // cannot equal both 0 and 1, so at most one branch runs and the later check cannot
            // overwrite this one.
            if (request.Pagina == 0)
            {
                // The whole response is replaced instead of filling the default's list. Page 0
                // sets VerMas to true, so a client that follows that flag will next ask for Pagina
                // 1. The entries repeat a block of order shapes: subscriptions, a denied
                // subscription, redemptions, a revoked redemption, a transfer counted in units,
                // and a run of Traspaso_Entre_Siefores entries. Each mix of Estado, Tipo,
                // TipoAccion and TipoImporte therefore shows up several times in one page.
                response = new ()
                {
                    OrdenesFondos =
                    [
                        new ()
                        {
                            // Every entry sets the same full property list so the client never
                            // sees unset fields. This first entry is the one whose Importe is
                            // negative, -100. The later Suscripción entries in the repeated block
                            // use 100, so this entry is the case for showing a signed amount.
                            // FechaOperacion uses DateTime.Now, read when the entry is built, so
                            // "today" entries move with the clock. Every entry gets IdOperacion
                            // from new Guid(), which gives the same default value each time, so
                            // IdOperacion cannot tell orders apart.
                            AnulacionFinalizada = false,
                            Estado = EstadosOperacionFondo.PendienteFirmar,
                            FechaOperacion = DateTime.Now,
                            IdOperacion = new Guid(),
                            Importe = -100,
                            IsFirmaUsuarioPendiente = false,
                            NombreFondoDestino = "Fondo Destino DEMO",
                            NombreFondoOrigen = "Fondo Origen DEMO",
                            PermiteAnulacion = true,
                            SimboloMoneda = "€",
                            Tipo = TipoOperacionFondos.Suscripción,
                            TipoAccion = TipoAccionFondo.Normal,
                            TipoImporte = TipoImporteFondos.Importe
                        },
                        new ()
                        {
                            AnulacionFinalizada = false,
                            Estado = EstadosOperacionFondo.Denegada,
                            FechaOperacion = DateTime.Now.AddDays(-9),
                            IdOperacion = new Guid(),
                            Importe = 127,
                            IsFirmaUsuarioPendiente = false,
                            NombreFondoDestino = "Fondo Destino DEMO",
                            NombreFondoOrigen = "Fondo Origen DEMO",
                            PermiteAnulacion = false,
                            SimboloMoneda = "€",
                            Tipo = TipoOperacionFondos.Suscripción,
                            TipoAccion = TipoAccionFondo.Normal,
                            TipoImporte = TipoImporteFondos.Importe
                        },
                        new ()
                        {
                            AnulacionFinalizada = false,
                            Estado = EstadosOperacionFondo.PendienteFirmar,
                            FechaOperacion = DateTime.Now,
                            IdOperacion = new Guid(),
                            Importe = 101,
                            IsFirmaUsuarioPendiente = false,
                            NombreFondoDestino = "Fondo Destino DEMO",
                            NombreFondoOrigen = "Fondo Origen DEMO",
                            PermiteAnulacion = true,
                            SimboloMoneda = "€",
                            Tipo = TipoOperacionFondos.Reembolso,
                            TipoAccion = TipoAccionFondo.Normal,
                            TipoImporte = TipoImporteFondos.Importe
                        },
                        new ()
                        {
                            AnulacionFinalizada = true,
                            Estado = EstadosOperacionFondo.PendienteFirmar,
                            FechaOperacion = DateTime.Now.AddDays(-17),
                            IdOperacion = new Guid(),
                            Importe = 128,
                            IsFirmaUsuarioPendiente = false,
                            NombreFondoDestino = "Fondo Destino DEMO",
                            NombreFondoOrigen = "Fondo Origen DEMO",
                            PermiteAnulacion = false,
                            SimboloMoneda = "€",
                            Tipo = TipoOperacionFondos.Reembolso,
                            TipoAccion = TipoAccionFondo.Revocación,
                            TipoImporte = TipoImporteFondos.Importe
                        },
                        new ()
                        {
                            AnulacionFinalizada = false,
                            Estado = EstadosOperacionFondo.PendienteFirmar,
                            FechaOperacion = DateTime.Now,
                            IdOperacion = new Guid(),
                            Importe = 102,
                            IsFirmaUsuarioPendiente = false,
                            NombreFondoDestino = "Fondo Destino DEMO",
                            NombreFondoOrigen = "Fondo Origen DEMO",
                            PermiteAnulacion = true,
                            SimboloMoneda = "€",
                            Tipo = TipoOperacionFondos.Traspaso,
                            TipoAccion = TipoAccionFondo.Normal,
                            TipoImporte = TipoImporteFondos.Participaciones
                        },
                        new ()
                        {
                            AnulacionFinalizada = false,
                            Estado = EstadosOperacionFondo.PendienteFirmar,
                            FechaOperacion = DateTime.Now,
                            IdOperacion = new Guid(),
                            Importe = 102,
                            IsFirmaUsuarioPendiente = false,
                            NombreFondoDestino = "Fondo Destino DEMO",
                            NombreFondoOrigen = "Fondo Origen DEMO",
                            PermiteAnulacion = true,
                            SimboloMoneda = "€",
                            Tipo = TipoOperacionFondos.Traspaso_Entre_Siefores,
                            TipoAccion = TipoAccionFondo.Normal,
                            TipoImporte = TipoImporteFondos.Importe
                        },
                        new ()
                        {
                            AnulacionFinalizada = false,
                            Estado = EstadosOperacionFondo.PendienteFirmar,
                            FechaOperacion = DateTime.Now,
                            IdOperacion = new Guid(),
                            Importe = 102,
                            IsFirmaUsuarioPendiente = false,
                            NombreFondoDestino = "Fondo Destino DEMO",
                            NombreFondoOrigen = "Fondo Origen DEMO",
                            PermiteAnulacion = true,
                            SimboloMoneda = "€",
                            Tipo = TipoOperacionFondos.Traspaso_Entre_Siefores,
                            TipoAccion = TipoAccionFondo.Normal,
                            TipoImporte = TipoImporteFondos.Importe
                        },
                        new ()
                        {
                            AnulacionFinalizada = false,
                            Estado = EstadosOperacionFondo.PendienteFirmar,
                            FechaOperacion = DateTime.Now,
                            IdOperacion = new Guid(),
                            Importe = 102,
                            IsFirmaUsuarioPendiente = false,
                            NombreFondoDestino = "Fondo Destino DEMO",
                            NombreFondoOrigen = "Fondo Origen DEMO",
                            PermiteAnulacion = true,
                            SimboloMoneda = "€",
                            Tipo = TipoOperacionFondos.Traspaso_Entre_Siefores,
                            TipoAccion = TipoAccionFondo.Normal,
                            TipoImporte = TipoImporteFondos.Importe
                        },
                        new ()
                        {
                            AnulacionFinalizada = false,
                            Estado = EstadosOperacionFondo.PendienteFirmar,
                            FechaOperacion = DateTime.Now,
                            IdOperacion = new Guid(),
                            Importe = 102,
                            IsFirmaUsuarioPendiente = false,
                            NombreFondoDestino = "Fondo Destino DEMO",
                            NombreFondoOrigen = "Fondo Origen DEMO",
                            PermiteAnulacion = true,
                            SimboloMoneda = "€",
                            Tipo = TipoOperacionFondos.Traspaso_Entre_Siefores,
                            TipoAccion = TipoAccionFondo.Normal,
                            TipoImporte = TipoImporteFondos.Importe
                        },
                        new ()
                        {
                            AnulacionFinalizada = false,
                            Estado = EstadosOperacionFondo.PendienteFirmar,
                            FechaOperacion = DateTime.Now,
                            IdOperacion = new Guid(),
                            Importe = 102,
                            IsFirmaUsuarioPendiente = false,
                            NombreFondoDestino = "Fondo Destino DEMO",
                            NombreFondoOrigen = "Fondo Origen DEMO",
                            PermiteAnulacion = true,
                            SimboloMoneda = "€",
                            Tipo = TipoOperacionFondos.Traspaso_Entre_Siefores,
                            TipoAccion = TipoAccionFondo.Normal,
                            TipoImporte = TipoImporteFondos.Importe
                        },
                        new ()
                        {
                            AnulacionFinalizada = false,
                            Estado = EstadosOperacionFondo.PendienteFirmar,
                            FechaOperacion = DateTime.Now,
                            IdOperacion = new Guid(),
                            Importe = 102,
                            IsFirmaUsuarioPendiente = false,
                            NombreFondoDestino = "Fondo Destino DEMO",
                            NombreFondoOrigen = "Fondo Origen DEMO",
                            PermiteAnulacion = true,
                            SimboloMoneda = "€",
                            Tipo = TipoOperacionFondos.Traspaso_Entre_Siefores,
                            TipoAccion = TipoAccionFondo.Normal,
                            TipoImporte = TipoImporteFondos.Importe
                        },
                        new ()
                        {
                            AnulacionFinalizada = false,
                            Estado = EstadosOperacionFondo.PendienteFirmar,
                            FechaOperacion = DateTime.Now,
                            IdOperacion = new Guid(),
                            Importe = 100,
                            IsFirmaUsuarioPendiente = false,
                            NombreFondoDestino = "Fondo Destino DEMO",
                            NombreFondoOrigen = "Fondo Origen DEMO",
                            PermiteAnulacion = true,
                            SimboloMoneda = "€",
                            Tipo = TipoOperacionFondos.Suscripción,
                            TipoAccion = TipoAccionFondo.Normal,
                            TipoImporte = TipoImporteFondos.Importe
                        },
                        new ()
                        {
                            AnulacionFinalizada = false,
                            Estado = EstadosOperacionFondo.Denegada,
                            FechaOperacion = DateTime.Now.AddDays(-9),
                            IdOperacion = new Guid(),
                            Importe = 127,
                            IsFirmaUsuarioPendiente = false,
                            NombreFondoDestino = "Fondo Destino DEMO",
                            NombreFondoOrigen = "Fondo Origen DEMO",
                            PermiteAnulacion = false,
                            SimboloMoneda = "€",
                            Tipo = TipoOperacionFondos.Suscripción,
                            TipoAccion = TipoAccionFondo.Normal,
                            TipoImporte = TipoImporteFondos.Importe
                        },
                        new ()
                        {
                            AnulacionFinalizada = false,
                            Estado = EstadosOperacionFondo.PendienteFirmar,
                            FechaOperacion = DateTime.Now,
                            IdOperacion = new Guid(),
                            Importe = 101,
                            IsFirmaUsuarioPendiente = false,
                            NombreFondoDestino = "Fondo Destino DEMO",
                            NombreFondoOrigen = "Fondo Origen DEMO",
                            PermiteAnulacion = true,
                            SimboloMoneda = "€",
                            Tipo = TipoOperacionFondos.Reembolso,
                            TipoAccion = TipoAccionFondo.Normal,
                            TipoImporte = TipoImporteFondos.Importe
                        },
                        new ()
                        {
                            AnulacionFinalizada = true,
                            Estado = EstadosOperacionFondo.PendienteFirmar,
                            FechaOperacion = DateTime.Now.AddDays(-17),
                            IdOperacion = new Guid(),
                            Importe = 128,
                            IsFirmaUsuarioPendiente = false,
                            NombreFondoDestino = "Fondo Destino DEMO",
                            NombreFondoOrigen = "Fondo Origen DEMO",
                            PermiteAnulacion = false,
                            SimboloMoneda = "€",
                            Tipo = TipoOperacionFondos.Reembolso,
                            TipoAccion = TipoAccionFondo.Revocación,
                            TipoImporte = TipoImporteFondos.Importe
                        },
                        new ()
                        {
                            AnulacionFinalizada = false,
                            Estado = EstadosOperacionFondo.PendienteFirmar,
                            FechaOperacion = DateTime.Now,
                            IdOperacion = new Guid(),
                            Importe = 102,
                            IsFirmaUsuarioPendiente = false,
                            NombreFondoDestino = "Fondo Destino DEMO",
                            NombreFondoOrigen = "Fondo Origen DEMO",
                            PermiteAnulacion = true,
                            SimboloMoneda = "€",
                            Tipo = TipoOperacionFondos.Traspaso,
                            TipoAccion = TipoAccionFondo.Normal,
                            TipoImporte = TipoImporteFondos.Participaciones
                        },
                        new ()
                        {
                            AnulacionFinalizada = false,
                            Estado = EstadosOperacionFondo.PendienteFirmar,
                            FechaOperacion = DateTime.Now,
                            IdOperacion = new Guid(),
                            Importe = 102,
                            IsFirmaUsuarioPendiente = false,
                            NombreFondoDestino = "Fondo Destino DEMO",
                            NombreFondoOrigen = "Fondo Origen DEMO",
                            PermiteAnulacion = true,
                            SimboloMoneda = "€",
                            Tipo = TipoOperacionFondos.Traspaso_Entre_Siefores,
                            TipoAccion = TipoAccionFondo.Normal,
                            TipoImporte = TipoImporteFondos.Importe
                        },
                        new ()
                        {
                            AnulacionFinalizada = false,
                            Estado = EstadosOperacionFondo.PendienteFirmar,
                            FechaOperacion = DateTime.Now,
                            IdOperacion = new Guid(),
                            Importe = 102,
                            IsFirmaUsuarioPendiente = false,
                            NombreFondoDestino = "Fondo Destino DEMO",
                            NombreFondoOrigen = "Fondo Origen DEMO",
                            PermiteAnulacion = true,
                            SimboloMoneda = "€",
                            Tipo = TipoOperacionFondos.Traspaso_Entre_Siefores,
                            TipoAccion = TipoAccionFondo.Normal,
                            TipoImporte = TipoImporteFondos.Importe
                        },
                        new ()
                        {
                            AnulacionFinalizada = false,
                            Estado = EstadosOperacionFondo.PendienteFirmar,
                            FechaOperacion = DateTime.Now,
                            IdOperacion = new Guid(),
                            Importe = 102,
                            IsFirmaUsuarioPendiente = false,
                            NombreFondoDestino = "Fondo Destino DEMO",
                            NombreFondoOrigen = "Fondo Origen DEMO",
                            PermiteAnulacion = true,
                            SimboloMoneda = "€",
                            Tipo = TipoOperacionFondos.Traspaso_Entre_Siefores,
                            TipoAccion = TipoAccionFondo.Normal,
                            TipoImporte = TipoImporteFondos.Importe
                        },
                        new ()
                        {
                            AnulacionFinalizada = false,
                            Estado = EstadosOperacionFondo.PendienteFirmar,
                            FechaOperacion = DateTime.Now,
                            IdOperacion = new Guid(),
                            Importe = 102,
                            IsFirmaUsuarioPendiente = false,
                            NombreFondoDestino = "Fondo Destino DEMO",
                            NombreFondoOrigen = "Fondo Origen DEMO",
                            PermiteAnulacion = true,
                            SimboloMoneda = "€",
                            Tipo = TipoOperacionFondos.Traspaso_Entre_Siefores,
                            TipoAccion = TipoAccionFondo.Normal,
                            TipoImporte = TipoImporteFondos.Importe
                        },
                        new ()
                        {
                            AnulacionFinalizada = false,
                            Estado = EstadosOperacionFondo.PendienteFirmar,
                            FechaOperacion = DateTime.Now,
                            IdOperacion = new Guid(),
                            Importe = 102,
                            IsFirmaUsuarioPendiente = false,
                            NombreFondoDestino = "Fondo Destino DEMO",
                            NombreFondoOrigen = "Fondo Origen DEMO",
                            PermiteAnulacion = true,
                            SimboloMoneda = "€",
                            Tipo = TipoOperacionFondos.Traspaso_Entre_Siefores,
                            TipoAccion = TipoAccionFondo.Normal,
                            TipoImporte = TipoImporteFondos.Importe
                        },
                        new ()
                        {
                            AnulacionFinalizada = false,
                            Estado = EstadosOperacionFondo.PendienteFirmar,
                            FechaOperacion = DateTime.Now,
                            IdOperacion = new Guid(),
                            Importe = 102,
                            IsFirmaUsuarioPendiente = false,
                            NombreFondoDestino = "Fondo Destino DEMO",
                            NombreFondoOrigen = "Fondo Origen DEMO",
                            PermiteAnulacion = true,
                            SimboloMoneda = "€",
                            Tipo = TipoOperacionFondos.Traspaso_Entre_Siefores,
                            TipoAccion = TipoAccionFondo.Normal,
                            TipoImporte = TipoImporteFondos.Importe
                        },
                        new ()
                        {
                            AnulacionFinalizada = false,
                            Estado = EstadosOperacionFondo.PendienteFirmar,
                            FechaOperacion = DateTime.Now,
                            IdOperacion = new Guid(),
                            Importe = 100,
                            IsFirmaUsuarioPendiente = false,
                            NombreFondoDestino = "Fondo Destino DEMO",
                            NombreFondoOrigen = "Fondo Origen DEMO",
                            PermiteAnulacion = true,
                            SimboloMoneda = "€",
                            Tipo = TipoOperacionFondos.Suscripción,
                            TipoAccion = TipoAccionFondo.Normal,
                            TipoImporte = TipoImporteFondos.Importe
                        },
                        new ()
                        {
                            AnulacionFinalizada = false,
                            Estado = EstadosOperacionFondo.Denegada,
                            FechaOperacion = DateTime.Now.AddDays(-9),
                            IdOperacion = new Guid(),
                            Importe = 127,
                            IsFirmaUsuarioPendiente = false,
                            NombreFondoDestino = "Fondo Destino DEMO",
                            NombreFondoOrigen = "Fondo Origen DEMO",
                            PermiteAnulacion = false,
                            SimboloMoneda = "€",
                            Tipo = TipoOperacionFondos.Suscripción,
                            TipoAccion = TipoAccionFondo.Normal,
                            TipoImporte = TipoImporteFondos.Importe
                        },
                        new ()
                        {
                            AnulacionFinalizada = false,
                            Estado = EstadosOperacionFondo.PendienteFirmar,
                            FechaOperacion = DateTime.Now,
                            IdOperacion = new Guid(),
                            Importe = 101,
                            IsFirmaUsuarioPendiente = false,
                            NombreFondoDestino = "Fondo Destino DEMO",
                            NombreFondoOrigen = "Fondo Origen DEMO",
                            PermiteAnulacion = true,
                            SimboloMoneda = "€",
                            Tipo = TipoOperacionFondos.Reembolso,
                            TipoAccion = TipoAccionFondo.Normal,
                            TipoImporte = TipoImporteFondos.Importe
                        },
                        new ()
                        {
                            AnulacionFinalizada = true,
                            Estado = EstadosOperacionFondo.PendienteFirmar,
                            FechaOperacion = DateTime.Now.AddDays(-17),
                            IdOperacion = new Guid(),
                            Importe = 128,
                            IsFirmaUsuarioPendiente = false,
                            NombreFondoDestino = "Fondo Destino DEMO",
                            NombreFondoOrigen = "Fondo Origen DEMO",
                            PermiteAnulacion = false,
                            SimboloMoneda = "€",
                            Tipo = TipoOperacionFondos.Reembolso,
                            TipoAccion = TipoAccionFondo.Revocación,
                            TipoImporte = TipoImporteFondos.Importe
                        },
                        new ()
                        {
                            AnulacionFinalizada = false,
                            Estado = EstadosOperacionFondo.PendienteFirmar,
                            FechaOperacion = DateTime.Now,
                            IdOperacion = new Guid(),
                            Importe = 102,
                            IsFirmaUsuarioPendiente = false,
                            NombreFondoDestino = "Fondo Destino DEMO",
                            NombreFondoOrigen = "Fondo Origen DEMO",
                            PermiteAnulacion = true,
                            SimboloMoneda = "€",
                            Tipo = TipoOperacionFondos.Traspaso,
                            TipoAccion = TipoAccionFondo.Normal,
                            TipoImporte = TipoImporteFondos.Participaciones
                        },
                        new ()
                        {
                            AnulacionFinalizada = false,
                            Estado = EstadosOperacionFondo.PendienteFirmar,
                            FechaOperacion = DateTime.Now,
                            IdOperacion = new Guid(),
                            Importe = 102,
                            IsFirmaUsuarioPendiente = false,
                            NombreFondoDestino = "Fondo Destino DEMO",
                            NombreFondoOrigen = "Fondo Origen DEMO",
                            PermiteAnulacion = true,
                            SimboloMoneda = "€",
                            Tipo = TipoOperacionFondos.Traspaso_Entre_Siefores,
                            TipoAccion = TipoAccionFondo.Normal,
                            TipoImporte = TipoImporteFondos.Importe
                        },
                        new ()
                        {
                            AnulacionFinalizada = false,
                            Estado = EstadosOperacionFondo.PendienteFirmar,
                            FechaOperacion = DateTime.Now,
                            IdOperacion = new Guid(),
                            Importe = 102,
                            IsFirmaUsuarioPendiente = false,
                            NombreFondoDestino = "Fondo Destino DEMO",
                            NombreFondoOrigen = "Fondo Origen DEMO",
                            PermiteAnulacion = true,
                            SimboloMoneda = "€",
                            Tipo = TipoOperacionFondos.Traspaso_Entre_Siefores,
                            TipoAccion = TipoAccionFondo.Normal,
                            TipoImporte = TipoImporteFondos.Importe
                        },
                        new ()
                        {
                            AnulacionFinalizada = false,
                            Estado = EstadosOperacionFondo.PendienteFirmar,
                            FechaOperacion = DateTime.Now,
                            IdOperacion = new Guid(),
                            Importe = 102,
                            IsFirmaUsuarioPendiente = false,
                            NombreFondoDestino = "Fondo Destino DEMO",
                            NombreFondoOrigen = "Fondo Origen DEMO",
                            PermiteAnulacion = true,
                            SimboloMoneda = "€",
                            Tipo = TipoOperacionFondos.Traspaso_Entre_Siefores,
                            TipoAccion = TipoAccionFondo.Normal,
                            TipoImporte = TipoImporteFondos.Importe
                        },
                        new ()
                        {
                            AnulacionFinalizada = false,
                            Estado = EstadosOperacionFondo.PendienteFirmar,
                            FechaOperacion = DateTime.Now,
                            IdOperacion = new Guid(),
                            Importe = 102,
                            IsFirmaUsuarioPendiente = false,
                            NombreFondoDestino = "Fondo Destino DEMO",
                            NombreFondoOrigen = "Fondo Origen DEMO",
                            PermiteAnulacion = true,
                            SimboloMoneda = "€",
                            Tipo = TipoOperacionFondos.Traspaso_Entre_Siefores,
                            TipoAccion = TipoAccionFondo.Normal,
                            TipoImporte = TipoImporteFondos.Importe
                        },
                        new ()
                        {
                            AnulacionFinalizada = false,
                            Estado = EstadosOperacionFondo.PendienteFirmar,
                            FechaOperacion = DateTime.Now,
                            IdOperacion = new Guid(),
                            Importe = 102,
                            IsFirmaUsuarioPendiente = false,
                            NombreFondoDestino = "Fondo Destino DEMO",
                            NombreFondoOrigen = "Fondo Origen DEMO",
                            PermiteAnulacion = true,
                            SimboloMoneda = "€",
                            Tipo = TipoOperacionFondos.Traspaso_Entre_Siefores,
                            TipoAccion = TipoAccionFondo.Normal,
                            TipoImporte = TipoImporteFondos.Importe
                        },
                        new ()
                        {
                            AnulacionFinalizada = false,
                            Estado = EstadosOperacionFondo.PendienteFirmar,
                            FechaOperacion = DateTime.Now,
                            IdOperacion = new Guid(),
                            Importe = 102,
                            IsFirmaUsuarioPendiente = false,
                            NombreFondoDestino = "Fondo Destino DEMO",
                            NombreFondoOrigen = "Fondo Origen DEMO",
                            PermiteAnulacion = true,
                            SimboloMoneda = "€",
                            Tipo = TipoOperacionFondos.Traspaso_Entre_Siefores,
                            TipoAccion = TipoAccionFondo.Normal,
                            TipoImporte = TipoImporteFondos.Importe
                        },
                        new ()
                        {
                            AnulacionFinalizada = false,
                            Estado = EstadosOperacionFondo.PendienteFirmar,
                            FechaOperacion = DateTime.Now,
                            IdOperacion = new Guid(),
                            Importe = 100,
                            IsFirmaUsuarioPendiente = false,
                            NombreFondoDestino = "Fondo Destino DEMO",
                            NombreFondoOrigen = "Fondo Origen DEMO",
                            PermiteAnulacion = true,
                            SimboloMoneda = "€",
                            Tipo = TipoOperacionFondos.Suscripción,
                            TipoAccion = TipoAccionFondo.Normal,
                            TipoImporte = TipoImporteFondos.Importe
                        },
                        new ()
                        {
                            AnulacionFinalizada = false,
                            Estado = EstadosOperacionFondo.Denegada,
                            FechaOperacion = DateTime.Now.AddDays(-9),
                            IdOperacion = new Guid(),
                            Importe = 127,
                            IsFirmaUsuarioPendiente = false,
                            NombreFondoDestino = "Fondo Destino DEMO",
                            NombreFondoOrigen = "Fondo Origen DEMO",
                            PermiteAnulacion = false,
                            SimboloMoneda = "€",
                            Tipo = TipoOperacionFondos.Suscripción,
                            TipoAccion = TipoAccionFondo.Normal,
                            TipoImporte = TipoImporteFondos.Importe
                        },
                        new ()
                        {
                            AnulacionFinalizada = false,
                            Estado = EstadosOperacionFondo.PendienteFirmar,
                            FechaOperacion = DateTime.Now,
                            IdOperacion = new Guid(),
                            Importe = 101,
                            IsFirmaUsuarioPendiente = false,
                            NombreFondoDestino = "Fondo Destino DEMO",
                            NombreFondoOrigen = "Fondo Origen DEMO",
                            PermiteAnulacion = true,
                            SimboloMoneda = "€",
                            Tipo = TipoOperacionFondos.Reembolso,
                            TipoAccion = TipoAccionFondo.Normal,
                            TipoImporte = TipoImporteFondos.Importe
                        },
                        new ()
                        {
                            AnulacionFinalizada = true,
                            Estado = EstadosOperacionFondo.PendienteFirmar,
                            FechaOperacion = DateTime.Now.AddDays(-17),
                            IdOperacion = new Guid(),
                            Importe = 128,
                            IsFirmaUsuarioPendiente = false,
                            NombreFondoDestino = "Fondo Destino DEMO",
                            NombreFondoOrigen = "Fondo Origen DEMO",
                            PermiteAnulacion = false,
                            SimboloMoneda = "€",
                            Tipo = TipoOperacionFondos.Reembolso,
                            TipoAccion = TipoAccionFondo.Revocación,
                            TipoImporte = TipoImporteFondos.Importe
                        },
                        new ()
                        {
                            AnulacionFinalizada = false,
                            Estado = EstadosOperacionFondo.PendienteFirmar,
                            FechaOperacion = DateTime.Now,
                            IdOperacion = new Guid(),
                            Importe = 102,
                            IsFirmaUsuarioPendiente = false,
                            NombreFondoDestino = "Fondo Destino DEMO",
                            NombreFondoOrigen = "Fondo Origen DEMO",
                            PermiteAnulacion = true,
                            SimboloMoneda = "€",
                            Tipo = TipoOperacionFondos.Traspaso,
                            TipoAccion = TipoAccionFondo.Normal,
                            TipoImporte = TipoImporteFondos.Participaciones
                        },
                        new ()
                        {
                            AnulacionFinalizada = false,
                            Estado = EstadosOperacionFondo.PendienteFirmar,
                            FechaOperacion = DateTime.Now,
                            IdOperacion = new Guid(),
                            Importe = 102,
                            IsFirmaUsuarioPendiente = false,
                            NombreFondoDestino = "Fondo Destino DEMO",
                            NombreFondoOrigen = "Fondo Origen DEMO",
                            PermiteAnulacion = true,
                            SimboloMoneda = "€",
                            Tipo = TipoOperacionFondos.Traspaso_Entre_Siefores,
                            TipoAccion = TipoAccionFondo.Normal,
                            TipoImporte = TipoImporteFondos.Importe
                        },
                        new ()
                        {
                            AnulacionFinalizada = false,
                            Estado = EstadosOperacionFondo.PendienteFirmar,
                            FechaOperacion = DateTime.Now,
                            IdOperacion = new Guid(),
                            Importe = 102,
                            IsFirmaUsuarioPendiente = false,
                            NombreFondoDestino = "Fondo Destino DEMO",
                            NombreFondoOrigen = "Fondo Origen DEMO",
                            PermiteAnulacion = true,
                            SimboloMoneda = "€",
                            Tipo = TipoOperacionFondos.Traspaso_Entre_Siefores,
                            TipoAccion = TipoAccionFondo.Normal,
                            TipoImporte = TipoImporteFondos.Importe
                        },
                        new ()
                        {
                            AnulacionFinalizada = false,
                            Estado = EstadosOperacionFondo.PendienteFirmar,
                            FechaOperacion = DateTime.Now,
                            IdOperacion = new Guid(),
                            Importe = 102,
                            IsFirmaUsuarioPendiente = false,
                            NombreFondoDestino = "Fondo Destino DEMO",
                            NombreFondoOrigen = "Fondo Origen DEMO",
                            PermiteAnulacion = true,
                            SimboloMoneda = "€",
                            Tipo = TipoOperacionFondos.Traspaso_Entre_Siefores,
                            TipoAccion = TipoAccionFondo.Normal,
                            TipoImporte = TipoImporteFondos.Importe
                        },
                        new ()
                        {
                            AnulacionFinalizada = false,
                            Estado = EstadosOperacionFondo.PendienteFirmar,
                            FechaOperacion = DateTime.Now,
                            IdOperacion = new Guid(),
                            Importe = 102,
                            IsFirmaUsuarioPendiente = false,
                            NombreFondoDestino = "Fondo Destino DEMO",
                            NombreFondoOrigen = "Fondo Origen DEMO",
                            PermiteAnulacion = true,
                            SimboloMoneda = "€",
                            Tipo = TipoOperacionFondos.Traspaso_Entre_Siefores,
                            TipoAccion = TipoAccionFondo.Normal,
                            TipoImporte = TipoImporteFondos.Importe
                        },
                        new ()
                        {
                            AnulacionFinalizada = false,
                            Estado = EstadosOperacionFondo.PendienteFirmar,
                            FechaOperacion = DateTime.Now,
                            IdOperacion = new Guid(),
                            Importe = 102,
                            IsFirmaUsuarioPendiente = false,
                            NombreFondoDestino = "Fondo Destino DEMO",
                            NombreFondoOrigen = "Fondo Origen DEMO",
                            PermiteAnulacion = true,
                            SimboloMoneda = "€",
                            Tipo = TipoOperacionFondos.Traspaso_Entre_Siefores,
                            TipoAccion = TipoAccionFondo.Normal,
                            TipoImporte = TipoImporteFondos.Importe
                        },
                        new ()
                        {
                            AnulacionFinalizada = false,
                            Estado = EstadosOperacionFondo.PendienteFirmar,
                            FechaOperacion = DateTime.Now,
                            IdOperacion = new Guid(),
                            Importe = 102,
                            IsFirmaUsuarioPendiente = false,
                            NombreFondoDestino = "Fondo Destino DEMO",
                            NombreFondoOrigen = "Fondo Origen DEMO",
                            PermiteAnulacion = true,
                            SimboloMoneda = "€",
                            Tipo = TipoOperacionFondos.Traspaso_Entre_Siefores,
                            TipoAccion = TipoAccionFondo.Normal,
                            TipoImporte = TipoImporteFondos.Importe
                        },
                        new ()
                        {
                            AnulacionFinalizada = false,
                            Estado = EstadosOperacionFondo.PendienteFirmar,
                            FechaOperacion = DateTime.Now,
                            IdOperacion = new Guid(),
                            Importe = 100,
                            IsFirmaUsuarioPendiente = false,
                            NombreFondoDestino = "Fondo Destino DEMO",
                            NombreFondoOrigen = "Fondo Origen DEMO",
                            PermiteAnulacion = true,
                            SimboloMoneda = "€",
                            Tipo = TipoOperacionFondos.Suscripción,
                            TipoAccion = TipoAccionFondo.Normal,
                            TipoImporte = TipoImporteFondos.Importe
                        },
                        new ()
                        {
                            AnulacionFinalizada = false,
                            Estado = EstadosOperacionFondo.Denegada,
                            FechaOperacion = DateTime.Now.AddDays(-9),
                            IdOperacion = new Guid(),
                            Importe = 127,
                            IsFirmaUsuarioPendiente = false,
                            NombreFondoDestino = "Fondo Destino DEMO",
                            NombreFondoOrigen = "Fondo Origen DEMO",
                            PermiteAnulacion = false,
                            SimboloMoneda = "€",
                            Tipo = TipoOperacionFondos.Suscripción,
                            TipoAccion = TipoAccionFondo.Normal,
                            TipoImporte = TipoImporteFondos.Importe
                        },
                        new ()
                        {
                            AnulacionFinalizada = false,
                            Estado = EstadosOperacionFondo.PendienteFirmar,
                            FechaOperacion = DateTime.Now,
                            IdOperacion = new Guid(),
                            Importe = 101,
                            IsFirmaUsuarioPendiente = false,
                            NombreFondoDestino = "Fondo Destino DEMO",
                            NombreFondoOrigen = "Fondo Origen DEMO",
                            PermiteAnulacion = true,
                            SimboloMoneda = "€",
                            Tipo = TipoOperacionFondos.Reembolso,
                            TipoAccion = TipoAccionFondo.Normal,
                            TipoImporte = TipoImporteFondos.Importe
                        },
                        new ()
                        {
                            AnulacionFinalizada = true,
                            Estado = EstadosOperacionFondo.PendienteFirmar,
                            FechaOperacion = DateTime.Now.AddDays(-17),
                            IdOperacion = new Guid(),
                            Importe = 128,
                            IsFirmaUsuarioPendiente = false,
                            NombreFondoDestino = "Fondo Destino DEMO",
                            NombreFondoOrigen = "Fondo Origen DEMO",
                            PermiteAnulacion = false,
                            SimboloMoneda = "€",
                            Tipo = TipoOperacionFondos.Reembolso,
                            TipoAccion = TipoAccionFondo.Revocación,
                            TipoImporte = TipoImporteFondos.Importe
                        },
                        new ()
                        {
                            AnulacionFinalizada = false,
                            Estado = EstadosOperacionFondo.PendienteFirmar,
                            FechaOperacion = DateTime.Now,
                            IdOperacion = new Guid(),
                            Importe = 102,
                            IsFirmaUsuarioPendiente = false,
                            NombreFondoDestino = "Fondo Destino DEMO",
                            NombreFondoOrigen = "Fondo Origen DEMO",
                            PermiteAnulacion = true,
                            SimboloMoneda = "€",
                            Tipo = TipoOperacionFondos.Traspaso,
                            TipoAccion = TipoAccionFondo.Normal,
                            TipoImporte = TipoImporteFondos.Participaciones
                        },
                        new ()
                        {
                            AnulacionFinalizada = false,
                            Estado = EstadosOperacionFondo.PendienteFirmar,
                            FechaOperacion = DateTime.Now,
                            IdOperacion = new Guid(),
                            Importe = 102,
                            IsFirmaUsuarioPendiente = false,
                            NombreFondoDestino = "Fondo Destino DEMO",
                            NombreFondoOrigen = "Fondo Origen DEMO",
                            PermiteAnulacion = true,
                            SimboloMoneda = "€",
                            Tipo = TipoOperacionFondos.Traspaso_Entre_Siefores,
                            TipoAccion = TipoAccionFondo.Normal,
                            TipoImporte = TipoImporteFondos.Importe
                        },
                        new ()
                        {
                            AnulacionFinalizada = false,
                            Estado = EstadosOperacionFondo.PendienteFirmar,
                            FechaOperacion = DateTime.Now,
                            IdOperacion = new Guid(),
                            Importe = 102,
                            IsFirmaUsuarioPendiente = false,
                            NombreFondoDestino = "Fondo Destino DEMO",
                            NombreFondoOrigen = "Fondo Origen DEMO",
                            PermiteAnulacion = true,
                            SimboloMoneda = "€",
                            Tipo = TipoOperacionFondos.Traspaso_Entre_Siefores,
                            TipoAccion = TipoAccionFondo.Normal,
                            TipoImporte = TipoImporteFondos.Importe
                        },
                        new ()
                        {
                            AnulacionFinalizada = false,
                            Estado = EstadosOperacionFondo.PendienteFirmar,
                            FechaOperacion = DateTime.Now,
                            IdOperacion = new Guid(),
                            Importe = 102,
                            IsFirmaUsuarioPendiente = false,
                            NombreFondoDestino = "Fondo Destino DEMO",
                            NombreFondoOrigen = "Fondo Origen DEMO",
                            PermiteAnulacion = true,
                            SimboloMoneda = "€",
                            Tipo = TipoOperacionFondos.Traspaso_Entre_Siefores,
                            TipoAccion = TipoAccionFondo.Normal,
                            TipoImporte = TipoImporteFondos.Importe
                        },
                        new ()
                        {
                            AnulacionFinalizada = false,
                            Estado = EstadosOperacionFondo.PendienteFirmar,
                            FechaOperacion = DateTime.Now,
                            IdOperacion = new Guid(),
                            Importe = 102,
                            IsFirmaUsuarioPendiente = false,
                            NombreFondoDestino = "Fondo Destino DEMO",
                            NombreFondoOrigen = "Fondo Origen DEMO",
                            PermiteAnulacion = true,
                            SimboloMoneda = "€",
                            Tipo = TipoOperacionFondos.Traspaso_Entre_Siefores,
                            TipoAccion = TipoAccionFondo.Normal,
                            TipoImporte = TipoImporteFondos.Importe
                        },
                        new ()
                        {
                            AnulacionFinalizada = false,
                            Estado = EstadosOperacionFondo.PendienteFirmar,
                            FechaOperacion = DateTime.Now,
                            IdOperacion = new Guid(),
                            Importe = 102,
                            IsFirmaUsuarioPendiente = false,
                            NombreFondoDestino = "Fondo Destino DEMO",
                            NombreFondoOrigen = "Fondo Origen DEMO",
                            PermiteAnulacion = true,
                            SimboloMoneda = "€",
                            Tipo = TipoOperacionFondos.Traspaso_Entre_Siefores,
                            TipoAccion = TipoAccionFondo.Normal,
                            TipoImporte = TipoImporteFondos.Importe
                        },
                        new ()
                        {
                            AnulacionFinalizada = false,
                            Estado = EstadosOperacionFondo.PendienteFirmar,
                            FechaOperacion = DateTime.Now,
                            IdOperacion = new Guid(),
                            Importe = 102,
                            IsFirmaUsuarioPendiente = false,
                            NombreFondoDestino = "Fondo Destino DEMO",
                            NombreFondoOrigen = "Fondo Origen DEMO",
                            PermiteAnulacion = true,
                            SimboloMoneda = "€",
                            Tipo = TipoOperacionFondos.Traspaso_Entre_Siefores,
                            TipoAccion = TipoAccionFondo.Normal,
                            TipoImporte = TipoImporteFondos.Importe
                        }
                    ],
                    VerMas = true
                };
            }
            // The second and last page. Requests with Pagina greater than 1 never reach a branch
            // and fall through to the empty default. A client that ignored VerMas false here and
            // asked for page 2 would get an empty list, not an error.
            if (request.Pagina == 1)
            {
                // This replaces the default just as page 0 does, but sets VerMas to false so
                // paging stops after this page. The two entries match the first two shapes of the
                // page 0 block. One is a Suscripción of 100 dated now, pending and cancellable.
                // The other is a Denegada Suscripción of 127 dated nine days back, with
                // PermiteAnulacion false. That gives the end of the list one cancellable order and
                // one that cannot be cancelled.
                response = new ()
                {
                    OrdenesFondos =
                    [
                        new ()
                        {
                            // Dates are worked out at call time. An order built with
                            // DateTime.Now.AddDays(-9) on the 20th of a month shows the 11th. So
                            // the relative age of each order stays fixed while the calendar dates
                            // change from run to run. Because each property initializer reads
                            // DateTime.Now on its own, two "now" entries in the same response can
                            // differ by a few ticks. Code that groups or compares entries by exact
                            // timestamp should allow for that.
                            AnulacionFinalizada = false,
                            Estado = EstadosOperacionFondo.PendienteFirmar,
                            FechaOperacion = DateTime.Now,
                            IdOperacion = new Guid(),
                            Importe = 100,
                            IsFirmaUsuarioPendiente = false,
                            NombreFondoDestino = "Fondo Destino DEMO",
                            NombreFondoOrigen = "Fondo Origen DEMO",
                            PermiteAnulacion = true,
                            SimboloMoneda = "€",
                            Tipo = TipoOperacionFondos.Suscripción,
                            TipoAccion = TipoAccionFondo.Normal,
                            TipoImporte = TipoImporteFondos.Importe
                        },
                        new ()
                        {
                            AnulacionFinalizada = false,
                            Estado = EstadosOperacionFondo.Denegada,
                            FechaOperacion = DateTime.Now.AddDays(-9),
                            IdOperacion = new Guid(),
                            Importe = 127,
                            IsFirmaUsuarioPendiente = false,
                            NombreFondoDestino = "Fondo Destino DEMO",
                            NombreFondoOrigen = "Fondo Origen DEMO",
                            PermiteAnulacion = false,
                            SimboloMoneda = "€",
                            Tipo = TipoOperacionFondos.Suscripción,
                            TipoAccion = TipoAccionFondo.Normal,
                            TipoImporte = TipoImporteFondos.Importe
                        }
                    ],
                    VerMas = false
                };
            }
            // PreExecute, inherited from BaseServiceDemo, is awaited only after the response has
            // been fully built. It runs on every path, including the empty default for unknown
            // pages. If it throws or faults, the exception reaches the caller and the built
            // response is discarded. Moving this call above the page checks would change when that
            // shared step runs relative to building the data, but not the data itself.
            await PreExecute();
            // Task.FromResult wraps the response in a task that has already completed, so awaiting
            // it yields the same object at once without waiting. The method therefore returns the
            // exact instance picked above: the page 0 list, the page 1 list, or the empty default.
            // It also keeps the async Task<GetOrdenesFondosResponse> signature that
            // IFondosJaltatixService requires.
            return await Task.FromResult(response);
        }
    }
}
