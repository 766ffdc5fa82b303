using TorteZa.Core.Helpers;
using TorteZa.Core.Models;
using TorteZa.Core.Services;
using TorteZa.Core.Services.Jaltatix;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Pfm;
using MvvmCross;
using Usuario = Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario;

namespace TorteZa.Core.Managers;

public class PFMManager : IPFMManager
{
    private readonly ICacheService _cacheService;

    public PFMManager(ICacheService cacheService)
    {
        _cacheService = cacheService;
    }

    public async Task LogInPfm()
    {
        // Users with no user, a ClaveIberaval login or a NICI of 0 never log in to PFM, and no
        // error is raised.
        if (App.Usuario == null || App.Usuario.TipoUsuario == Usuario.TipoDeLogin.ClaveIberaval || App.Usuario.NICI == 0)
        {
            return;
        }

        // Here App.Usuario is already known to be non-null; a second call after a login that
        // succeeded is skipped through PfmLogado.
        if (App.Usuario != null && (App.Usuario.PfmLogado || App.Usuario.TipoUsuario == Usuario.TipoDeLogin.ClaveUnica))
        {
            //Usuario ya logado o usuario claveunica que no puede usarlo
            return;
        }

        LoginResponse loginResponse = null;
        try
        {
            loginResponse = await _cacheService.GetDataNoCacheJaltatix(() => Mvx.IoCProvider.Resolve<IPfmService>().Login());
        }
        catch (BackendException backEx)
        {
            // Only BackendException is wrapped as PfmException; any other failure passes through
            // unchanged, and PfmInfo is left as it was.
            throw new PfmException(backEx, message: "");
        }
        // PfmInfo is replaced only after the login call succeeds, so earlier tokens and categories
        // stay in place when the login fails.
        App.Usuario.PfmInfo = new PFMInfo();

        // Guardamos los tokens
        App.Usuario.PfmInfo.AccessToken = loginResponse.AccessToken;
        App.Usuario.PfmInfo.RefreshToken = loginResponse.RefreshToken;

        // Obtenemos las categorias padre, y obtenemos sus respectivos hijos.
        // Si en algún momento queremos optimizar este punto, se pueden pre-cargar las imagenes en la organización mientras se cargan
        // las categorias con los hijos.
        var categorias = await _cacheService.GetPfmDataNoCache(() => Mvx.IoCProvider.Resolve<IPfmService>().GetCategorias());
        // The parent category list is extended with ToCategoriesListWithFakeOtherChildren before
        // it is stored in PfmInfo.Categorias.
        App.Usuario.PfmInfo.Categorias = categorias.Categorias.Select(c => new PFMCategoria(c)).ToList().ToCategoriesListWithFakeOtherChildren();
    }

    public async Task<MovimientoDetalleResponse> MovimientoDetalleTalvotix(string talvotixPfmId)
    {
        var request = new MovimientoDetalleRequest()
        {
            IdMovimiento = talvotixPfmId,
            EsMovOtroBanco = false
        };
        var movimientoDetalleResponse = await _cacheService.GetPfmDataNoCache(() => Mvx.IoCProvider.Resolve<IPfmService>().GetDetalleMovimiento(request));

        // Hay casos donde necesitamos recuperar la categoria completa, por la imagen

        foreach (var transaccion in movimientoDetalleResponse.Transacciones)
        {
            transaccion.SetCategories();
        }

        return movimientoDetalleResponse;
    }

    public async Task<MovimientoDetalleResponse> MovimientoDetalleOtroBanco(string pfmId)
    {
        var request = new MovimientoDetalleRequest()
        {
            IdMovimiento = pfmId,
            EsMovOtroBanco = true
        };
        var movimientoDetalleResponse = await _cacheService.GetPfmDataNoCache(() => Mvx.IoCProvider.Resolve<IPfmService>().GetDetalleMovimiento(request));

        // Hay casos donde necesitamos recuperar la categoria completa, por la imagen
        foreach (var transaccion in movimientoDetalleResponse.Transacciones)
        {
            transaccion.SetCategories();
        }

        return movimientoDetalleResponse;
    }

    public async Task ReloadTransacciones(Movimiento movimiento, bool otroBanco)
    {
        MovimientoDetalleResponse response = null;
        if (otroBanco)
        {
            // IdMovimientoPFM is passed with a null-conditional, but movimiento is dereferenced
            // below, so a null movimiento still throws once the request returns.
            response = await MovimientoDetalleOtroBanco(movimiento?.IdMovimientoPFM);
        }
        else
        {
            response = await MovimientoDetalleTalvotix(movimiento?.IdMovimientoPFM);
        }

        movimiento!.PFMTransacciones = response.Transacciones
            .Select(t => new PFMTransaccion(t).SetCategories())
            .ToList();

        // Importe is recalculated only when at least one transaction comes back; an empty response
        // keeps the previous amount. For example, transactions of -20 and -15 give an Importe of
        // -35.
        if (movimiento!.PFMTransacciones.Any())
        {
            movimiento.Importe = movimiento.PFMTransacciones.Sum(x => x.Cantidad);
        }
    }

    public async Task<PFMTransaccion> TransaccionConfirmarCategoria(PFMTransaccion transaccion)
    {
        // Returning null here tells the caller that nothing was sent, either because there is no
        // transaction or because PFM is not logged in.
        if (transaccion == null || !App.Usuario.PfmLogado)
        {
            return null;
        }

        var request = new TransaccionCategoriaConfirmarRequest() { IdTransaccion = transaccion.Id };
        // The geolocation is read before the call because the transaction built from the server
        // response would otherwise come back without it.
        var infoGeo = transaccion.Geolocalizacion;
        var nuevaTransaccion = await _cacheService.GetPfmDataNoCache(() => Mvx.IoCProvider.Resolve<IPfmService>().ConfirmarCategoriaTransaccion(request));
        nuevaTransaccion.Transaccion.SetCategories();

        return new PFMTransaccion(nuevaTransaccion.Transaccion)
        {
            Geolocalizacion = infoGeo
        };
    }

    public async Task<PFMTransaccion> TransaccionModificarCategoria(PFMTransaccion transaccion, PFMCategoria categoria)
    {
        if (transaccion == null || categoria == null || !App.Usuario.PfmLogado)
        {
            return null;
        }

        PFMTransaccion nuevaTransaccion = null;

        var infoGeo = transaccion.Geolocalizacion;

        // Si la actual y la nueva son iguales, pero estaban aun sin confirmar, llamamos al método confirmar
        if (transaccion.CategoriaNoConfirmada && Math.Abs(categoria.Id) == transaccion.IdCategoria)
        {
            nuevaTransaccion = await TransaccionConfirmarCategoria(transaccion);
        }
        else if (Math.Abs(categoria.Id) == transaccion.IdCategoria) // Si la actual y la nueva son iguales, no se ha modificado nada
        {
            return transaccion;
        }
        else
        {
            var request = new TransaccionCategoriaModificarRequest()
            {
                IdTransaccion = transaccion.Id,
                IdCategoria = Math.Abs(categoria.Id)
            };

            // Modificamos la categoria
            var transaccionModificada = await _cacheService.GetPfmDataNoCache(() => Mvx.IoCProvider.Resolve<IPfmService>().ModificarCategoriaTransaccion(request));
            nuevaTransaccion = new PFMTransaccion(transaccionModificada.Transaccion);
        }

        // SetCategories and Geolocalizacion are applied here to both the confirmed and the
        // modified result, so the geolocation captured before the call is carried over.
        nuevaTransaccion.SetCategories();
        nuevaTransaccion.Geolocalizacion = infoGeo;

        return nuevaTransaccion;
    }

    public async Task<List<PFMTransaccion>> TransaccionDividir(PFMTransaccion transaccion, PFMCategoria categoria, double cantidad)
    {
        if (transaccion == null || categoria == null || !App.Usuario.PfmLogado)
        {
            return null;
        }

        var request = new TransaccionDividirRequest
        {
            IdTransaccion = transaccion.Id,
            IdCategoria = Math.Abs(categoria.Id),
            Cantidad = cantidad
        };
        var infoGeo = transaccion.Geolocalizacion;

        var transaccionDividida = await _cacheService.GetPfmDataNoCache(() => Mvx.IoCProvider.Resolve<IPfmService>().DividirTransaccion(request));

        // SetCategories already runs inside the Select, so the loop below calls it a second time
        // on each split transaction.
        var sonTransacciones = transaccionDividida.Transacciones.Select(t => new PFMTransaccion(t).SetCategories()).ToList();
        foreach (var transcaccionDivida in sonTransacciones)
        {
            transcaccionDivida.SetCategories();
            transcaccionDivida.Geolocalizacion = infoGeo;
        }

        return sonTransacciones;
    }

    public async Task TransaccionEliminar(PFMTransaccion transaccion)
    {
        if (transaccion == null || !App.Usuario.PfmLogado)
        {
            return;
        }

        var request = new TransaccionEliminarRequest() { IdTransaccion = transaccion.Id };
        await _cacheService.GetPfmDataNoCache(() => Mvx.IoCProvider.Resolve<IPfmService>().EliminarTransaccion(request));
    }

    public async Task<List<PFMEtiqueta>> EtiquetasRecomendadas()
    {
        // The server is asked for the 3 most frequent tags.
        var request = new EtiquetasFrecuentesRequest() { Numero = 3 };
        var etiquetas = await _cacheService.GetPfmDataNoCache(() => Mvx.IoCProvider.Resolve<IPfmService>().GetEtiquetasFrecuentas(request));

        return etiquetas.Etiquetas.Select(e => new PFMEtiqueta(e)).ToList();
    }

    public async Task<bool> ConfirmarComentarioYEtiquetas(PFMTransaccion transaccion, string comentario, string[] etiquetas)
    {
        // The comment is saved before the tags, and the method returns true only if neither step
        // throws.
        await ConfirmarComentario(transaccion, comentario);
        await ConfirmarEtiquetas(transaccion, etiquetas);

        return true;
    }

    /// <summary>
    /// Cada transacción solo puede tener un comentario, por lo que debe de recibir únicamente si se ha modificado. Si el comentario
    /// recibido es nullo, se eliminará el comentario, si se recibe un comentario nuevo, se creará y si se recibe un comentario modificado, se
    /// modificará
    /// </summary>
    /// <param name="transaccion"></param>
    /// <param name="comentario"></param>
    /// <returns></returns>
    public async Task ConfirmarComentario(PFMTransaccion transaccion, string comentario)
    {
        // Only the first comment is considered, following the rule of one comment per transaction.
        if (transaccion.Comentarios.Any())
        {
            var comentarioOriginal = transaccion.Comentarios.FirstOrDefault();

            // An empty string deletes the existing comment, but a comment made only of whitespace
            // goes to the modify branch. With no existing comment, whitespace creates nothing.
            if (string.IsNullOrEmpty(comentario))
            {
                var request = new TransaccionComentarioEliminarRequest
                {
                    IdTransaccion = transaccion.Id,
                    IdComentario = comentarioOriginal.Id
                };

                await _cacheService.GetPfmDataNoCache(() => Mvx.IoCProvider.Resolve<IPfmService>().EliminarComentarioTransaccion(request));
                // The local list is changed only after the server call has completed, so a failed
                // call leaves the list as it was.
                transaccion.Comentarios.Remove(comentarioOriginal);
            }
            else
            {
                // Lo modificamos y lo sustituimos en la lista de la transaccion
                var request = new TransaccionComentarioModificarRequest
                {
                    Comentario = comentario,
                    IdComentario = comentarioOriginal.Id,
                    IdTransaccion = transaccion.Id
                };

                var comentarioResponse = await _cacheService.GetPfmDataNoCache(() => Mvx.IoCProvider.Resolve<IPfmService>().ModificarComentarioTransaccion(request));
                transaccion.Comentarios.Remove(comentarioOriginal);
                transaccion.Comentarios.Add(new PFMComentario(comentarioResponse.Comentario));
            }
        }
        else if (!string.IsNullOrWhiteSpace(comentario))
        {
            var request = new TransaccionComentarioCrearRequest
            {
                Comentario = comentario,
                IdTransaccion = transaccion.Id
            };

            var comentarioResponse = await _cacheService.GetPfmDataNoCache(() => Mvx.IoCProvider.Resolve<IPfmService>().CrearComentarioTransaccion(request));
            transaccion.Comentarios.Add(new PFMComentario(comentarioResponse.Comentario));
        }
    }

    /// <summary>
    /// etiquetas is enumerated several times, so a lazy sequence will be evaluated again at each
    /// check. A null etiquetas throws.
    /// </summary>
    public async Task ConfirmarEtiquetas(PFMTransaccion transaccion, IEnumerable<string> etiquetas)
    {
        // The current tags are copied first, so deletions made through the service do not change
        // the list being compared.
        var etiquetasActuales = transaccion.Etiquetas.ToList();

        // Si la transaccion no tenía etiquetas y no se le ha añadido ninguna, no hay nada que hacer.
        if (!etiquetas.Any() && !etiquetasActuales.Any())
        {
            return;
        }


        // Tenía etiquetas originalmente y se han modificado
        // con las etiquetas actuales, comparamos con las modificadas, que puede estar todo identico, se pueden añadir, o se pueden eliminar
        if (etiquetas.Any() && etiquetasActuales.Any())
        {
            await ComprobarEtiquetas(transaccion, etiquetasActuales, etiquetas);
        }

        // La transacción no tenia etiquetas y se le han puesto etiquetas, hay que añadirlas todas como nuevas
        if (etiquetas.Any() && !etiquetasActuales.Any())
        {
            foreach (var etiqueta in etiquetas)
            {
                await CrearEtiquetaNueva(transaccion, etiqueta);
            }
        }

        // Tenía etiquetas, pero se las han quitado, hay que eliminarlas
        if (!etiquetas.Any() && etiquetasActuales.Any())
        {
            foreach (var etiqueta in etiquetasActuales)
            {
                await EliminarEtiqueta(transaccion, etiqueta);
            }
        }
    }

    private async Task ComprobarEtiquetas(PFMTransaccion transaccion, List<PFMEtiqueta> etiquetasActuales, IEnumerable<string> etiquetasRecibidas)
    {
        var listaFinal = new List<PFMEtiqueta>();

        foreach (var etiqueta in etiquetasRecibidas)
        {
            // A received tag matches an existing one only when equal to the stored text with
            // leading and trailing '#' trimmed; the comparison is case-sensitive and the received
            // text is not trimmed.
            if (etiquetasActuales.FirstOrDefault(x => x.Etiqueta.Trim('#') == etiqueta) == null)
            {
                // Si la etiqueta de hoy no existe, la creamos como nueva
                listaFinal.Add(new PFMEtiqueta()
                {
                    Id = 0,
                    Etiqueta = etiqueta
                });
            }
        }


        // Removals run before creations, so a tag dropped and a new one added in the same edit are
        // handled in that order.
        foreach (var etiquetaActual in etiquetasActuales)
        {
            // FirstOrDefault on strings returns null when nothing matches, so null here means the
            // tag is no longer in the received list.
            if (etiquetasRecibidas.FirstOrDefault(x => x.Equals(etiquetaActual.Etiqueta.Trim('#'))) == null)
            {
                // Significa que no existe entre las recibidas, la tenían que antes y la han quitado, eliminamos la antigua
                await EliminarEtiqueta(transaccion, etiquetaActual);
            }
            else
            {
                // Ya exise la que traemos de recibidas, pero se le añade a la lista final
                listaFinal.Add(etiquetaActual);
            }
        }

        // Recorremos la lista con las etiquetas que tenía en un principio y les añadimos las nuevas nuevas
        foreach (var listaModificada in listaFinal)
        {
            // Id 0 marks tags collected from the received list that had no match; existing tags
            // keep their server Id and are not sent again.
            if (listaModificada.Id == 0)
            {
                await CrearEtiquetaNueva(transaccion, listaModificada.Etiqueta.Trim('#'));
            }
        }
    }

    private async Task CrearEtiquetaNueva(PFMTransaccion transaccion, string etiqueta)
    {
        // Empty tags are skipped without a server call. Each tag is sent in its own request, one
        // at a time.
        if (string.IsNullOrEmpty(etiqueta))
        {
            return;
        }

        var request = new TransaccionEtiquetaCrearRequest() { Etiquetas = new List<string> { etiqueta }, IdTransaccion = transaccion.Id };

        await _cacheService.GetPfmDataNoCache(() => Mvx.IoCProvider.Resolve<IPfmService>().CrearEtiquetaTransaccion(request));
    }

    private async Task EliminarEtiqueta(PFMTransaccion transaccion, PFMEtiqueta etiqueta)
    {

        var request = new TransaccionEtiquetaEliminarRequest() { IdTransaccion = transaccion.Id, IdEtiqueta = etiqueta.Id };

        await _cacheService.GetPfmDataNoCache(() => Mvx.IoCProvider.Resolve<IPfmService>().EliminarEtiquetaTransaccion(request));
    }
}
