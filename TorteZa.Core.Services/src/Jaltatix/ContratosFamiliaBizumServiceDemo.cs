/*
 * Supplies canned Bizum family-contract data: an account permission flag, a login's limits and two
 * linked savings accounts. Each method awaits the inherited PreExecute and then returns a new
 * response with rejection switched off, ignoring its request body, so every caller sees the same
 * accounts and limits.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum.ContratosFamilia;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CarruselNovedades;
using Refit;

namespace TorteZa.Core.Services.Jaltatix;

public class ContratosFamiliaBizumServiceDemo : BaseServiceDemo, IContratosFamiliaBizumService
{
    public async Task<ObtenerBizumPermisosEnCuentaResponse> ObtenerBizumPermisosEnCuenta([Body] ObtenerBizumPermisosEnCuentaRequest request)
    {
        // Permission is always granted here, so any flow gated on TienePermisoBizum takes its
        // allowed branch.
        await PreExecute();
        return new ObtenerBizumPermisosEnCuentaResponse()
        {
            Rejected = false,
            RejectedMessage = string.Empty,
            TienePermisoBizum = true,
        };
    }

    public async Task<ObtenerLimitesBizumByLoginResponse> ObtenerLimitesBizumByLogin([Body] ObtenerLimitesBizumByLoginRequest request)
    {
        await PreExecute();
        // The limit is the fixed number 100 on every call, whatever login the request carries.
        return new ObtenerLimitesBizumByLoginResponse()
        {
            RejectedMessage = string.Empty,
            Rejected = false,
            ConceptoProductoBizum = ConceptoProductoBizum.Bizum,
            DescripcionConcepto = "Bizum",
            NombreUsuario = "Pedro Lopez",
            TotalLimite = 100
        };
    }

    public async Task<ObtenerProductosBizumByLoginResponse> ObtenerProductosBizumByLogin([Body] ObtenerProductosBizumByLoginRequest request)
    {
        await PreExecute();
        return new ObtenerProductosBizumByLoginResponse()
        {
            ListadoProductosBizum = new List<ProductosBizumByLogin>()
            {
                new ProductosBizumByLogin()
                {
                    // Both accounts hold zero available balance and share currency, type and mode,
                    // differing only by IdProducto and account numbers. Each IBAN repeats its CCC
                    // digits after a four-character prefix, so keep that relation when editing
                    // either.
                    CodigoMoneda = "EUR",
                    Convenio = "0",
                    DescripcionTipoCuenta = "AHORRO",
                    Disponible = 0,
                    IdProducto = 10090059,
                    Modo = "90",
                    NumCuentaCCC = "12345678901234567890",
                    NumCuentaIBAN = "ES1212345678901234567890",
                    TipoCuenta = TipoCuentaBizum.Ahorro
                },
                new ProductosBizumByLogin()
                {
                    CodigoMoneda = "EUR",
                    Convenio = "0",
                    DescripcionTipoCuenta = "AHORRO",
                    Disponible = 0,
                    IdProducto = 10090061,
                    Modo = "90",
                    NumCuentaCCC = "09876543210987654321",
                    NumCuentaIBAN = "ES1209876543210987654321",
                    TipoCuenta = TipoCuentaBizum.Ahorro
                }
            },
            Rejected = false,
            RejectedMessage = string.Empty
        };
    }
}
