/*
 * Status codes for payment request operations. Indefinido is -1 and ACCP is 0, and the codes after
 * it count up from 1 through Pendiente at 24.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum.BizumEntrePersonas
{
    public enum EstadoOperacionSolicitudPago
    {
        Indefinido = -1,
        ACCP = 0,
        /// <summary>
        /// Correcto and OK share the value 0 with ACCP, so they compare equal to it.
        /// </summary>
        Correcto = ACCP,
        OK = ACCP,
        RJCT,
        PART,
        AINV,
        MSDP,
        TXDP,
        RJVL,
        RVLB,
        NENC,
        NENO,
        NENB,
        EPTE,
        ESEC,
        ETMT,
        ERRS,
        FRAD,  
        LIMP,
        IMAX,
        IMIN,
        LDIR,
        LDNR,
        LMNR,
        LMNS,
        NSLD,
        Pendiente
    }
}
