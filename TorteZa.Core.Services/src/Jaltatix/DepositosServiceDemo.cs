/*
 * Returns a fixed list of two EUR term deposits with set totals for ListadoDepositos. The totals
 * are literals and are not computed from the list: 500 + 1000 = 1500 matches ImporteTotalEUR, and
 * ImporteTotalPTA is its own literal. Changing a deposit amount means updating both totals by
 * hand. NTotalIPFS "002" likewise has to match the list length by hand.
 */
using System;
using System.Threading.Tasks;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Depositos;
using System.Collections.Generic;

namespace TorteZa.Core.Services.Jaltatix {
    public class DepositosServiceDemo : BaseServiceDemo, IDepositosService {

        public async Task<ListadoDepositosResponse> ListadoDepositos(string cuenta) {

            int importeTotalEUR = 1500;
            int importeTotalPTA = 249579;

            int importeDeposito1 = 500;
            int importeDeposito2 = 1000;

            // This is an int, so the second deposit's Tae becomes 2 through implicit conversion,
            // while the first deposit uses the decimal literal 1.5m.
            int taeDeposito2 = 2;

            var response = new ListadoDepositosResponse() {
                NTotalIPFS = "002",
                ImporteTotalEUR = importeTotalEUR,
                ImporteTotalPTA = importeTotalPTA,
                Depositos = new List<Deposito>() {
                    new Deposito() {
                        // Each deposit reads DateTime.Now separately for opening and maturity, so
                        // the two can differ by a few ticks; maturity is one year after its own
                        // reading.
                        FechaApertura = DateTime.Now,
                        FechaVencimiento = DateTime.Now.AddYears(1),
                        Importe = importeDeposito1,
                        Tae = 1.5m,
                        Moneda = "EUR",
                        ClaveIPF = "20001234567891230413"
                    },
                    new Deposito() {
                        FechaApertura = DateTime.Now,
                        FechaVencimiento = DateTime.Now.AddYears(1),
                        Importe = importeDeposito2,
                        Tae = taeDeposito2,
                        Moneda = "EUR",
                        ClaveIPF = "20001234567891230414"
                    }
                }
            };

            await PreExecute();
            return await Task.FromResult(response);
        }
    }
}
