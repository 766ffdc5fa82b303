/*
 * Builds a spending-ranking report whose merchants are drawn as circles sized by their share of
 * the total and laid out so they don't overlap. CreateFromResponse turns the response into items
 * with positive totals, then UpdateBolasCalculation computes each radius, positions the largest,
 * smallest and second to fourth items around the largest, and fits the group into a unit square.
 * Radio, X and Y start as NaN, and any item left with a NaN is filtered out of the series. Static
 * factories also build sample, empty and error reports.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TorteZa.Core.Managers.Models;
using TorteZa.Core.Models;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using MvvmCross.ViewModels;
namespace TorteZa.Core.ViewModels
{
    public class InformeFinanzasPorRankingViewModel : InformeFinanzasBaseViewModel
    {
        #region Consts
        /// <summary>
        /// Gap left between touching circles, in the same units as the radii. The layout is later
        /// fitted into a 1×1 square, so 0.03 is 3% of its side.
        /// </summary>
        private const double MARGIN = 0.03; // 3%
        #endregion
        
        #region Variables

        private ChartSerieRankingPfm _serie;
        private MvxCommand<ChartRankingPfm> _seleccionarComercioCommand;

        #endregion

        #region Propiedades
        public ChartSerieRankingPfm Serie
        {
            get => _serie;
            set => SetProperty(ref _serie, value);
        }

        public MvxCommand<ChartRankingPfm> SeleccionarComercioCommand
        {
            get => _seleccionarComercioCommand;
            set => SetProperty(ref _seleccionarComercioCommand, value);
        }

        #endregion

        internal static InformeFinanzasPorRankingViewModel CreateFake()
        {
            return new InformeFinanzasPorRankingViewModel
            {
                Titulo = "Ingresos/gastos por categoría",
                Serie = new ChartSerieRankingPfm
                {
                    Nombre = "Gastos",
                    Valores = new List<ChartRankingPfm>
                    {
                        new ChartRankingPfm { Comercio ="Ikea", Total = 900, TotalString = "900 €", Radio = 0.4},
                        new ChartRankingPfm { Comercio ="El Corte Aragonés", Total = 620, TotalString = "620 €", Radio = 0.3},
                        new ChartRankingPfm { Comercio ="Amason", Total = 120, TotalString = "120 €", Radio = 0.1},
                        new ChartRankingPfm { Comercio ="Media Park", Total = 40, TotalString = "40 €", Radio = 0.05},
                        new ChartRankingPfm { Comercio ="Sara", Total = 40, TotalString = "40 €", Radio = 0.05},
                    }
                }
            };
        }
        
        /// <summary>
        /// An empty report is still flagged HasErrors and carries the localized no-data message.
        /// </summary>
        internal static InformeFinanzasPorRankingViewModel CreateEmpty()
        {
            return new InformeFinanzasPorRankingViewModel
            {
                TipoInforme = TipoInformePfm.RankingGastos,
                Titulo = "Ranking de gastos",
                HasErrors = true,
                ErrorMessage = new BaseLocatizationViewModel().GetLocalizedSharedText("MisFinanzasInformeSinDatos"),
                Serie = new ChartSerieRankingPfm
                {
                    Nombre = "Gastos",
                    Valores = new List<ChartRankingPfm>()
                }
            };
        }
        
        internal static InformeFinanzasPorRankingViewModel CreateWithError(Exception error)
        {
            return CreateWithError(error.Message);
        }
        
        /// <summary>
        /// Reuses the empty report and replaces its message with the localized access-error text.
        /// </summary>
        internal static InformeFinanzasPorRankingViewModel CreateWithError(string error)
        {
            var vm = CreateEmpty();
            vm.HasErrors = true;
            vm.ErrorMessage = vm.GetLocalizedSharedText("ErrorAccesoPFM");
            return vm;
        }

		internal static InformeFinanzasPorRankingViewModel CreateFromResponse(ComerciosTopResponse response, int size)
		{
			// Errors are checked before the null and no-data checks. A null response falls through
			// to CreateEmpty.
			if (response != null && response.HasErrors)
			{
				return CreateWithError(response.ErrorString);
			}
			
			var valores = new List<ChartRankingPfm>();
			var maxValue = double.MinValue;
			var minValue = double.MaxValue;
			if (response == null || response.ComerciosFinanzasNoData)
			{
				return CreateEmpty();
			}
			
			// Ascending order puts the most negative amounts first, and Take keeps the first size
			// of them. Negating each amount turns it into a positive total.
			foreach (var comercioFinanzas in response.ComerciosFinanzas.OrderBy(comercio => comercio.Cantidad).Take(size))
			{
				var total = -comercioFinanzas.Cantidad;
				if (total > maxValue)
				{
					maxValue = total;
				}
				if (total < minValue)
				{
					minValue = total;
				}

				// Radio, X and Y start as NaN so that any item the layout never assigns can be
				// filtered out. A null OcultarInfoSensibleGeneral counts as false.
				valores.Add(new ChartRankingPfm {
	                  Id = comercioFinanzas.Id,
					Comercio = comercioFinanzas.Nombre,
					Total = total,
					TotalString = total.ToString("N0") + " €",
					Radio = double.NaN,
					X = double.NaN,
					Y = double.NaN,
					ImporteDiscreto = "**** €",
					ImporteDiscretoVisible = App.OcultarInfoSensibleGeneral ?? false
				}); 
			}

			UpdateBolasCalculation(valores, minValue, maxValue);
				
			// Where is deferred, so the filter runs whenever Serie.Valores is enumerated and sees
			// the values that UpdateBolasCalculation wrote to the same objects.
			return new InformeFinanzasPorRankingViewModel
			{
				TipoInforme = TipoInformePfm.RankingGastos,
				Titulo = "Ranking de gastos",
				Serie = new ChartSerieRankingPfm
				{
					Nombre = "Gastos",
					Valores = valores.Where(val => !double.IsNaN(val.Radio) && !double.IsNaN(val.X) && !double.IsNaN(val.Y))
				}
			};
		}
		
		private static void UpdateBolasCalculation(IEnumerable<ChartRankingPfm> valores, double minValue, double maxValue)
		{
			if (!valores.Any())
			{
				return;
			}
			
			CalculateRadio(valores);
			// Only circles with a radius above 0.05 get coordinates, which means a share above
			// 2.25% (sqrt(2.25)/30 = 0.05). A 2% share gives about 0.047, so it keeps NaN
			// coordinates and is dropped. The list is sorted largest first, as
			// CalculateCoordenadas expects.
			var valoresOrdenados = valores.Where(valor => !double.IsNaN(valor.Radio) && valor.Radio > 0.05).OrderByDescending(valor => valor.Total).ToList();
			if (valoresOrdenados.Any())
			{
				var rnd = new Random();
				// A random angle in [0, 45) degrees sets where the smallest circle sits around the
				// largest.
				CalculateCoordenadas(valoresOrdenados, rnd.NextDouble() * 45);
				// Removes failed placements before centring. LINQ Min and Max over doubles return
				// NaN if any value is NaN, which would shift every circle to NaN.
				valoresOrdenados = valoresOrdenados.Where(val => !double.IsNaN(val.Radio) && !double.IsNaN(val.X) && !double.IsNaN(val.Y)).ToList();
				CentrarCoordenadas(valoresOrdenados);
			}
		}

		private static void CalculateRadio(IEnumerable<ChartRankingPfm> valores)
		{
			var maxValue = valores.Sum(valor => valor.Total);
			foreach (var valor in valores)
			{
				if (!double.IsNaN(valor.Total))
				{
					// Area tracks share: with totals summing to 1000, a total of 900 gives 90%,
					// and sqrt(90)/30 ≈ 0.316. Negative totals are clamped to a radius of 0.
					var value = Math.Max(valor.Total * 100 / maxValue, 0);
					valor.Radio = Math.Sqrt(value) / 30;
				}
				else
				{
					valor.Radio = double.NaN;
				}
			}
		}

		private static void CalculateCoordenadas(List<ChartRankingPfm> valoresOrdenados, double angulo)
		{
			foreach (var valor in valoresOrdenados)
			{
				valor.X = 0;
				valor.Y = 0;
			}
			// A single circle stays at the origin, and centring then moves it to the middle of the
			// square.
			if (valoresOrdenados.Count() == 1)
			{
				return;
			}
			var valorMax = valoresOrdenados.FirstOrDefault();
			var valorMin = valoresOrdenados.LastOrDefault();
			var valor2 = valoresOrdenados.ElementAtOrDefault(1);
			var valor3 = valoresOrdenados.ElementAtOrDefault(2);
			var valor4 = valoresOrdenados.ElementAtOrDefault(3);

			// The largest circle stays at the origin, and the smallest is placed so it touches it
			// with a MARGIN gap.
			var distancia = valorMax.Radio + valorMin.Radio + MARGIN;
			
			var rad = angulo * Math.PI / 180;
			valorMin.X = distancia * Math.Cos(rad);
			valorMin.Y = distancia * Math.Sin(rad);

			// With exactly two items, valor2 is the smallest and is already placed.
			if (valor2 != null && valor2 != valorMin)
			{
				CalculateCoordenadasRelativas(valor2, valorMax, valorMin, true);
			}

			if (valor3 != null && valor3 != valorMin)
			{
				CalculateCoordenadasRelativas(valor3, valorMax, valorMin, false);
				// An X of exactly 0 is treated as a failed placement. Setting Radio to NaN makes
				// the later filters drop this item.
				if (valor3.X == 0)
				{
					valor3.Radio = double.NaN;
				}
			}
			
    
			// With four items, valor4 is the smallest, so this step runs only from five items on,
			// which also guarantees valor2 exists. Items between index 4 and the last keep X = Y =
			// 0.
			if (valor4 != null && valor3 != null && valor4 != valorMin)
			{
				CalculateCoordenadasRelativas(valor4, valorMin, valor3, false);
				if (valor4.X == 0)
				{
					valor4.Radio = double.NaN;
				}
				
				// Squared distances are compared, so no square root is needed. If valor4 would
				// overlap valor2, it is placed against valor2 and valor3 instead.
				var distancia2OldCalc = Math.Pow(valor2.X - valor4.X, 2) + Math.Pow(valor2.Y - valor4.Y, 2);
				var distanciaMinima = Math.Pow(valor2.Radio + valor4.Radio + MARGIN, 2);
				if (distancia2OldCalc < distanciaMinima)
				{
					CalculateCoordenadasRelativas(valor4, valor2, valor3, false);
					if (valor4.X == 0)
					{
						valor4.Radio = double.NaN;
					}
				}
			}
		}

		/// <summary>
		/// Places valor so it touches both references with a MARGIN gap. It intersects two circles
		/// centred on the references, with radii equal to the reference radius plus valor's radius
		/// plus MARGIN. The line through both intersection points is y = n1 + m·x, and substituting
		/// it gives a quadratic in x. usarRaizMenor chooses which of the two roots is used.
		/// </summary>
		private static void CalculateCoordenadasRelativas(ChartRankingPfm valor, ChartRankingPfm valorRef1, ChartRankingPfm valorRef2, bool usarRaizMenor)
		{
			var distancia1 = valorRef1.Radio + valor.Radio + MARGIN;
			var distancia2 = valorRef2.Radio + valor.Radio + MARGIN;
			// m is the slope of the line through both intersection points, which is perpendicular
			// to the line joining the two centres. It divides by the difference of the reference Y
			// values.
			var m = (valorRef1.X - valorRef2.X) / (valorRef2.Y - valorRef1.Y);
			var n1 = (Math.Pow(distancia1, 2)
			         - Math.Pow(distancia2, 2)
			         - Math.Pow(valorRef1.X, 2)
			         + Math.Pow(valorRef2.X, 2)
			         - Math.Pow(valorRef1.Y, 2)
			         + Math.Pow(valorRef2.Y, 2))
			        / (2 * (valorRef2.Y - valorRef1.Y));
			var a = 1 + Math.Pow(m, 2);
			var b = -2 * valorRef1.X + 2 * m * n1 - 2 * m * valorRef1.Y;
			var c = Math.Pow(valorRef1.X, 2)
			        + Math.Pow(n1, 2)
			        + Math.Pow(valorRef1.Y, 2)
			        - 2 * n1 * valorRef1.Y
			        - Math.Pow(distancia1, 2);
			// If the two circles don't meet, the value under the root is negative, Sqrt returns
			// NaN, and X and Y become NaN, so the item is filtered out.
			var discriminante = Math.Sqrt(Math.Pow(b, 2) - 4 * a * c);
			if (usarRaizMenor)
			{
				valor.X = (-b - discriminante) / (2 * a);
			}
			else
			{
				valor.X = (-b + discriminante) / (2 * a);
			}
			valor.Y = n1 + m * valor.X;
		}
		
		private static void CentrarCoordenadas(List<ChartRankingPfm> valoresOrdenados)
		{
			if (valoresOrdenados.Any())
			{
				var minBolaX = valoresOrdenados.Min(val => val.X - val.Radio);
				var maxBolaX = valoresOrdenados.Max(val => val.X + val.Radio);
				var minBolaY = valoresOrdenados.Min(val => val.Y - val.Radio);
				var maxBolaY = valoresOrdenados.Max(val => val.Y + val.Radio);
				// Free space left in the unit square on each axis. For example, if the circles
				// span X from -0.4 to 0.5, the width is 0.9 and the slack is 0.1. A centre at X =
				// 0 then moves to 0 + 0.05 + 0.4 = 0.45.
				var maxDistanciaX = 1 - (maxBolaX - minBolaX);
				var maxDistanciaY = 1 - (maxBolaY - minBolaY);

				var centerXDistance = maxDistanciaX / 2;
				var centerYDistance = maxDistanciaY / 2;

				foreach (var val in valoresOrdenados)
				{
					val.X = val.X + centerXDistance - minBolaX;
					// After the same shift, Y is mirrored within the square (1 - y), so the
					// circles ordered by larger Y end up nearer 0.
					val.Y = 1 - (val.Y + centerYDistance - minBolaY);
				}
			}
		}
    }
}
