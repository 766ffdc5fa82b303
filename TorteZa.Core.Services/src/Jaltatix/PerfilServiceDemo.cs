/*
 * Implements IPerfilService with no remote call, answering each request from fields shared across
 * the class: the product profile list, the transfer and internal-transfer limits, the phone
 * banking setting and the beneficiary agenda. Read methods return those fields. The update, add
 * and Iniciar methods change them at once, so later Get calls see the change. The Finalizar
 * methods only report a fixed success and touch no state. Every method except the two
 * read-only-conditions ones awaits PreExecute after its result or change is ready and before
 * returning.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Perfilado;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Perfilado.Models;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Perfilado.Response;
using Refit;

namespace TorteZa.Core.Services.Jaltatix
{
    public partial class PerfilServiceDemo : BaseServiceDemo, IPerfilService
    {

        /// <summary>
        /// Returns an empty response without awaiting PreExecute and records nothing, so
        /// GetCondicionesSoloLectura is unaffected by this call.
        /// </summary>
        public Task<AceptarCondicionesSoloLecturaResponse> AceptarCondicionesSoloLectura([Body] AceptarCondicionesSoloLecturaRequest request)
        {
            return Task.FromResult(new AceptarCondicionesSoloLecturaResponse());
        }

        /// <summary>
        /// The request is ignored: no alias is stored, so GetPerfiladoProductos still returns the
        /// previous data.
        /// </summary>
        public async Task<EditarAliasResponse> EditarAliasProducto([Body] EditarAliasRequest request)
        {
            EditarAliasResponse response = new EditarAliasResponse();
            await PreExecute();
            // Awaiting an already completed task just hands back the response built above; the
            // same pattern closes every async method here.
            return await Task.FromResult(response);
        }

       

        /// <summary>
        /// The request is ignored; product order is taken only from each item's Orden value, which
        /// UpdatePerfiladoProductos or IniciarModificarOperatividad can replace.
        /// </summary>
        public async Task<EditarOrdenResponse> EditarOrdenesProductos([Body] EditarOrdenRequest request)
        {
            EditarOrdenResponse response = new EditarOrdenResponse();
            await PreExecute();
            return await Task.FromResult(response);
        }

        public Task<ObtenerCondicionesSoloLecturaResponse> GetCondicionesSoloLectura()
        {
            // Reports the conditions as accepted on every call, regardless of any earlier
            // AceptarCondicionesSoloLectura call.
            return Task.FromResult(new ObtenerCondicionesSoloLecturaResponse()
            {
                CondicionesAceptadas = true
            });
        }

        public async Task<GetPerfiladoProductosResponse> GetPerfiladoProductos()
        {
            // Sorting by Orden on each read matters because replacements append the new item at
            // the end of the list. For items with Orden 2, 1, 3 the result is 1, 2, 3. OrderBy is
            // stable, so equal Orden values keep their list order.
            GetPerfiladoProductosResponse response = new GetPerfiladoProductosResponse() { 
                PerfiladoProductos = productosPerfilado.OrderBy(x => x.Orden).ToList()
            };
            await PreExecute();
            return await Task.FromResult(response);
        }

        /// <summary>
        /// No contract selection is stored; the request is not read.
        /// </summary>
        public async Task<SeleccionarContratoPorDefectoResponse> SeleccionarContratoPorDefecto([Body] SeleccionarContratoPorDefectoRequest request)
        {
            SeleccionarContratoPorDefectoResponse response = new SeleccionarContratoPorDefectoResponse();
            await PreExecute();
            return await Task.FromResult(response);
        }

        public async Task<PerfilProductosUpdateResponse> UpdatePerfiladoProductos([Body] PerfilProductosUpdateRequest request)
        {
            // Each change replaces the item with the same Numero: the first match is removed and
            // the new object is added at the end. If nothing matches, FirstOrDefault gives null,
            // nothing is removed and the item is simply added. If several items share a Numero,
            // only the first is removed.
            foreach (var producto in request.Cambios)
            {
                var productoAnterior = productosPerfilado.Where(x => x.Numero == producto.Numero).FirstOrDefault();
                productosPerfilado.Remove(productoAnterior);
                productosPerfilado.Add(producto);
            }
            
            // The list has already been changed at this point, so an exception from PreExecute
            // does not undo the replacements.
            PerfilProductosUpdateResponse response = new PerfilProductosUpdateResponse();
            await PreExecute();
            return await Task.FromResult(response);
        }

        public async Task<IniciarOperacionResponse> IniciarModificarOperatividad([Body] IniciarModificarOperatividadRequest request)
        {
            // Ya no se está modificando la cuenta como antes. Se quita y se añade la modificada. 
            foreach (var producto in request.ModificarOperatividad)
            {
                // Same replace-by-Numero step as in UpdatePerfiladoProductos, applied when the
                // operation starts and not when FinalizarModificarOperatividad runs.
                var productoAnterior = productosPerfilado.Where(x => x.Numero == producto.Numero).FirstOrDefault();
                productosPerfilado.Remove(productoAnterior);
                productosPerfilado.Add(producto);
            }           

            IniciarOperacionResponse response = new IniciarOperacionResponse();
            await PreExecute();
            response.Error = false;
            response.Mensaje = "";
            // A fixed signing URL is returned on every call, whatever the request contains.
            response.UrlFirma = "https://www.dummy.com/dummyurl";
            return await Task.FromResult(response);
        }

        public async Task<FinalizarModificarOperatividadResponse> FinalizarModificarOperatividad([Body] FinalizarOperacionRequest request)
        {
            // Does not read the request or any state; EstadoFirma is the enum's default member.
            FinalizarModificarOperatividadResponse response = new FinalizarModificarOperatividadResponse()
            {
                Mensaje = "",
                Error = 0,
                EstadoFirma = default(EstadoFirmaOperatividad)
            };
            await PreExecute();
            return await Task.FromResult(response);
        }

        public async Task<GetLimitesResponse> GetLimites()
        {
            // The limit values come from the fields that IniciarModificarLimites writes, so they
            // show the latest request. ControlTotal is always true.
            GetLimitesResponse response = new GetLimitesResponse()
            {
                LimiteTransferencia = limiteTransferencia,                
                LimiteTraspaso = limiteTraspasos,
                BancaTelefonica = bancaTelefonica,
                ControlTotal = true
            };
            await PreExecute();
            return await Task.FromResult(response);
        }

        public async Task<IniciarOperacionResponse> IniciarModificarLimites([Body] IniciarModificarLimitesRequest request)
        {
            // Each Modificar flag gates its own pair of values, so a request with only
            // ModificarTraspasos set leaves the transfer limit and the phone banking setting
            // unchanged. Limite and SinLimites are copied as given, with no check between them.
            if(request.ModificarTransferencias)
            {
                limiteTransferencia.Limite = request.LimiteTransferencias;
                limiteTransferencia.SinLimites = request.SinLimitesTransferencias;
            }            
            if(request.ModificarTraspasos)
            {
                limiteTraspasos.Limite = request.LimiteTraspasos;
                limiteTraspasos.SinLimites = request.SinLimitesTraspasos;
            }            
            if(request.ModificarBancaTelefonica)
            {
                // Unlike the two limits, this setting is replaced as a whole value.
                bancaTelefonica = request.BancaTelefonica;
            }

            IniciarOperacionResponse response = new IniciarOperacionResponse()
            {
                Error = false,
                Mensaje = "",
                UrlFirma = "https://www.dummy.com/dummyurl"
            };
            await PreExecute();
            return await Task.FromResult(response);
        }

        public async Task<FinalizarModificarLimitesResponse> FinalizarModificarLimites([Body] FinalizarOperacionRequest request)
        {
            // Fixed success result; the limits were already applied by IniciarModificarLimites.
            FinalizarModificarLimitesResponse response = new FinalizarModificarLimitesResponse()
            {
                Mensaje = "",
                Error = 0,
                EstadoFirma = default(EstadoFirmaOperatividad)
            };
            await PreExecute();
            return await Task.FromResult(response);
        }

        public async Task<GetAgendaBeneficiariosResponse> GetAgendaBeneficiarios()
        {
            // The agenda field itself is returned, so the result reflects every add, removal and
            // change made so far.
            GetAgendaBeneficiariosResponse response = new GetAgendaBeneficiariosResponse()
            {
                Registros = listaAgenda
            };
            await PreExecute();
            return await Task.FromResult(response);
        }

        public async Task<AddAgendaBeneficiariosResponse> AddBeneficiario([Body] AddAgendaBeneficiariosRequest request)
        {
            AddAgendaBeneficiariosResponse response = new AddAgendaBeneficiariosResponse();
            // Copies the beneficiary's fields, including its Id as given, with no check for an
            // existing record with the same Id. IniciarOperacionAltaBeneficiario assigns a new Id
            // instead.
            listaAgenda.Add(new RegistroAgendaBeneficiarioDto()
            {
                Domicilio = request.Beneficiario.Domicilio,
                Destinatario = request.Beneficiario.Destinatario,
                CuentaDestino = request.Beneficiario.CuentaDestino,
                CodigoPais = request.Beneficiario.CodigoPais,
                Bic = request.Beneficiario.Bic,
                EsIban = request.Beneficiario.EsIban,
                EsIbanSepa = request.Beneficiario.EsIbanSepa,
                Iban = request.Beneficiario.Iban,
                Id = request.Beneficiario.Id,
                Pais = request.Beneficiario.Pais,
                Poblacion = request.Beneficiario.Poblacion
            });
            await PreExecute();
            return await Task.FromResult(response);
        }

        public async Task<IniciarOperacionResponse> IniciarOperacionAltaBeneficiario([Body] IniciarOperacionAltaBeneficiarioRequest request)
        {
            IniciarOperacionResponse response = new IniciarOperacionResponse()
            {
                Error = false,
                Mensaje = "",
                UrlFirma = "https://www.dummy.com/dummyurl"
            };
            // The new record is added when the operation starts, before
            // FinalizarOperacionAltaBeneficiario is called.
            listaAgenda.Add(new RegistroAgendaBeneficiarioDto() { 
            Bic = request.BIC, CodigoPais = request.CodigoPais, CuentaDestino= request.CuentaDestino,
            Destinatario = request.Destinatario, Domicilio = request.Domicilio, EsIban = request.EsIban,
            EsIbanSepa = request.EsIbanSepa, Iban = request.IBAN, Pais = request.Pais, Poblacion = request.Poblacion,
            Id = listaAgenda.Select(x => x.Id).DefaultIfEmpty().Max() + 1
            });
            await PreExecute();
            return await Task.FromResult(response);
        }

        public async Task<FinalizarOperacionAltaBeneficiarioResponse> FinalizarOperacionAltaBeneficiario([Body] FinalizarOperacionRequest request)
        {
            FinalizarOperacionAltaBeneficiarioResponse response = new FinalizarOperacionAltaBeneficiarioResponse()
            {
                Mensaje = "",
                Error = false,
                PendienteFirma = false,
                Titulo = "",
                CodigoReferenciaJustificante = "1234"
            };
            await PreExecute();
            return await Task.FromResult(response);
        }

        public async Task<IniciarOperacionResponse> IniciarOperacionBajaBeneficiario([Body] IniciarOperacionBajaBeneficiarioRequest request)
        {
            IniciarOperacionResponse response = new IniciarOperacionResponse()
            {
                Error = false,
                Mensaje = "",
                UrlFirma = "https://www.dummy.com/dummyurl"
            };
            // Removes the first record whose Id matches. If none matches, null is passed to Remove
            // and the agenda is left as it was.
            listaAgenda.Remove(listaAgenda.Where(x =>x.Id==request.IdRegistroAgendaBeneficiario).FirstOrDefault());
            await PreExecute();
            return await Task.FromResult(response);
        }

        public async Task<FinalizarFirmaBaseResponse> FinalizarOperacionBajaBeneficiario([Body] FinalizarOperacionRequest request)
        {
            FinalizarFirmaBaseResponse response = new FinalizarFirmaBaseResponse()
            {
                Mensaje = "",
                Error = false,
                Titulo = "",
                PendienteFirma = false
            };
            await PreExecute();
            return await Task.FromResult(response);
        }

        public async Task<IniciarOperacionResponse> IniciarOperacionModificacionBeneficiario([Body] IniciarOperacionModificacionBeneficiarioRequest request)
        {
            IniciarOperacionResponse response = new IniciarOperacionResponse()
            {
                Error = false,
                Mensaje = "",
                UrlFirma = "https://www.dummy.com/dummyurl"
            };
            // A modification is a removal plus an add that keeps request.Id. The record moves to
            // the end of the agenda, and if no record had that Id the call adds a new one.
            listaAgenda.Remove(listaAgenda.Where(x => x.Id == request.Id).FirstOrDefault());
            listaAgenda.Add(new RegistroAgendaBeneficiarioDto()
            {
                Bic = request.BIC,
                CodigoPais = request.CodigoPais,
                CuentaDestino = request.CuentaDestino,
                Destinatario = request.Destinatario,
                Domicilio = request.Domicilio,
                EsIban = request.EsIban,
                EsIbanSepa = request.EsIbanSepa,
                Iban = request.IBAN,
                Pais = request.Pais,
                Poblacion = request.Poblacion,
                Id = request.Id
            });
            await PreExecute();
            return await Task.FromResult(response);
        }

        public async Task<FinalizarOperacionModificacionBeneficiarioResponse> FinalizarOperacionModificacionBeneficiario([Body] FinalizarOperacionRequest request)
        {
            // Fixed success result; the agenda was already changed by
            // IniciarOperacionModificacionBeneficiario.
            FinalizarOperacionModificacionBeneficiarioResponse response = new FinalizarOperacionModificacionBeneficiarioResponse()
            {
                Mensaje = "",
                Error = false,
                Titulo = "",
                PendienteFirma = false
            };
            await PreExecute();
            return await Task.FromResult(response);
        }
    }
}
