using System.Collections.Generic;
using System.Linq;
using TorteZa.Core.JaltatixManagers;

namespace TorteZa.Core.Helpers
{
    /// <summary>
    /// What kind of account an IBAN is, looked up among the customer's accounts: a goals account
    /// ("metas") is of mode 90, a "con tu casa" account of mode 38, both without agreement.
    /// </summary>
    public static class CuentasHelper
    {
        public static bool EsCuentaMetas(this string iban, IEnumerable<CuentaManagerModel> cuentas)
        {
            var cuenta = Buscar(iban, cuentas);
            return cuenta != null && cuenta.Modo == "90" && cuenta.Convenio == 0;
        }

        public static bool EsCuentaConTuCasa(this string iban, IEnumerable<CuentaManagerModel> cuentas)
        {
            var cuenta = Buscar(iban, cuentas);
            return cuenta != null && cuenta.Modo == "38" && cuenta.Convenio == 0;
        }

        private static CuentaManagerModel Buscar(string iban, IEnumerable<CuentaManagerModel> cuentas)
        {
            if (string.IsNullOrEmpty(iban) || cuentas == null)
                return null;
            var buscado = iban.Replace(" ", string.Empty);
            return cuentas.FirstOrDefault(c => c.Iban?.Replace(" ", string.Empty) == buscado);
        }
    }
}
