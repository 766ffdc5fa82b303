/*
 * Shows a dialog where the user steps through periods and confirms a date, laid out by the
 * TipoPeriodicidad passed in the fragment arguments. NewInstance stores the period type and title
 * in a Bundle, and OnCreateView reads them back. OnCreateView then resolves the localization
 * service through the MvvmCross container, builds the grid of cell texts, and sets Date to now,
 * which refreshes the top label. The arrows move Date by a month for Semanal or by a year for
 * Mensual. The OK button raises DateTimeConfirmedEvent with the current Date before dismissing.
 */
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.Fragment.App;
using TorteZa.Core.Managers;
using TorteZa.Core.Models;
using TorteZa.Core.Services;
using MvvmCross;
using System;
using System.Globalization;
using System.Linq;

namespace TorteZa.Droid.CustomViews
{
	public class CustomDatePickerDialogFragment : DialogFragment
	{
		/// <summary>
		/// Parsed from the "type" argument in OnCreateView, and every switch in the class branches
		/// on it. Values other than Semanal and Mensual fall to default cases that change nothing.
		/// </summary>
		private TipoPeriodicidad type;

		public static readonly string Tag = "CustomDatePickerDialogFragment";

		private View view;
		private CustomTextView tvDatePickerTitle;
		private CustomTextView tvDatePickerTopSelector;
		private CustomButton btCancelar;
		private CustomButton btOk;
		private ImageView ivLeftArrow;
		private ImageView ivRightArrow;
		private LinearLayout gridContainer;

		private ILocalizationService _localizationService;
		private IFormatProvider _formatProvider;
		private IPFMFinanzasManager _finanzasManager;

		/// <summary>
		/// Backing field for Date. Write through the property so the top label follows.
		/// </summary>
		private DateTime _date;
		/// <summary>
		/// Builds the fragment through its Arguments bundle so the type and title can be read again
		/// in OnCreateView. The type is stored as its enum name and parsed back there with
		/// Enum.TryParse.
		/// </summary>
		public static CustomDatePickerDialogFragment NewInstance(TipoPeriodicidad type, string title)
		{
			var fragment = new CustomDatePickerDialogFragment();

			var bundle = new Bundle();
			bundle.PutString("type", type.ToString());
			bundle.PutString("title", title);

			fragment.Arguments = bundle;

			return fragment;
		}
		public override View OnCreateView(LayoutInflater inflater, ViewGroup container,
			Bundle savedInstanceState)
		{
			view = inflater.Inflate(Resource.Layout.fragment_datepicker, container, false);

			// The TryParse result is not checked, so on an unknown name type keeps the enum's
			// default value.
			Enum.TryParse(Arguments.GetString("type"), out type);
			Dialog.SetCancelable(true);

			// The culture name from the localization service becomes _formatProvider, which
			// formats the top label's month and year.
			_localizationService = Mvx.IoCProvider.Resolve<ILocalizationService>();
			_finanzasManager = Mvx.IoCProvider.Resolve<IPFMFinanzasManager>();
			_formatProvider = new CultureInfo(_localizationService.GetCurrentCulture());

			tvDatePickerTitle = view.FindViewById<CustomTextView>(Resource.Id.tvDatePickerTitle);
			btCancelar = view.FindViewById<CustomButton>(Resource.Id.btCancelar);
			btOk = view.FindViewById<CustomButton>(Resource.Id.btOk);
			ivLeftArrow = view.FindViewById<ImageView>(Resource.Id.ivLeftArrow);
			ivRightArrow = view.FindViewById<ImageView>(Resource.Id.ivRightArrow);
			tvDatePickerTopSelector = view.FindViewById<CustomTextView>(Resource.Id.tvDatePickerTopSelector);
			gridContainer = view.FindViewById<LinearLayout>(Resource.Id.gridContainer);
			
			// The grid is built before Date is set. Setting Date last runs UpdateTopSelector only
			// after tvDatePickerTopSelector has been found.
			SetupSelectorSuperior();
			SetupGrid();
			Date = DateTime.Now;

			tvDatePickerTitle.Text = Arguments.GetString("title");

			btCancelar.Click += BtCancelar_Click;
			btOk.Click += BtConfirmar_Click;
			ivLeftArrow.Click += Left_Click;
			ivRightArrow.Click += Right_Click;

			return view;
		}

		private void SetupSelectorSuperior()
		{
		}

		/// <summary>
		/// Replaces any grid already in gridContainer with a new one. Semanal uses 7 columns and
		/// Mensual uses 4, so the twelve months fill three rows of four.
		/// </summary>
		private void SetupGrid()
		{
			gridContainer.RemoveAllViews();

			var gridView = new NonScrollableGridView(Context);

			switch (type)
			{
				case TipoPeriodicidad.Semanal:
					gridView.NumColumns = 7;
					break;
				case TipoPeriodicidad.Mensual:
					gridView.NumColumns = 4;
					break;
				default:
					break;
			}

			var textos = GenerateTexts();

			gridView.Adapter = new CustomDatePickerGridAdapter(Context, textos);

			gridContainer.AddView(gridView);
		}

		/// <summary>
		/// Semanal formats Date as "MMMM yyyy" (full month name and four-digit year), which matches
		/// the one-month arrow steps. Mensual formats "yyyy" to match the one-year steps.
		/// </summary>
		private void UpdateTopSelector()
		{
			switch (type)
			{
				case TipoPeriodicidad.Semanal:
					tvDatePickerTopSelector.Text = Date.ToString("MMMM yyyy", _formatProvider);
					break;
				case TipoPeriodicidad.Mensual:
					tvDatePickerTopSelector.Text = Date.ToString("yyyy", _formatProvider);
					break;
				default:
					break;
			}
		}

		private System.Collections.Generic.List<string> GenerateTexts()
		{
			switch (type)
			{
				case TipoPeriodicidad.Semanal:
					return FillWithDays();
				case TipoPeriodicidad.Mensual:
					return FillWithMonths();
				default:
					return new System.Collections.Generic.List<string>();
			}
		}

		/// <summary>
		/// Month abbreviations come from DateTimeFormatInfo.CurrentInfo, the thread culture, not
		/// from _formatProvider. Take(12) is needed because AbbreviatedMonthNames has thirteen
		/// entries; the last one is for thirteen-month calendars and is usually empty.
		/// </summary>
		private System.Collections.Generic.List<string> FillWithMonths()
		{
			return DateTimeFormatInfo.CurrentInfo.AbbreviatedMonthNames.Take(12).ToList();
		}

		private System.Collections.Generic.List<string> FillWithDays()
		{
			return new System.Collections.Generic.List<string>();
		}

		/// <summary>
		/// Each assignment refreshes the top label, so callers only need to set Date.
		/// </summary>
		public DateTime Date
		{
			get => _date;
			set
			{
				_date = value;
				UpdateTopSelector();
			}
		}

		private void BtCancelar_Click(object sender, EventArgs e)
		{
			this.Dismiss();
		}

		/// <summary>
		/// The event is raised before Dismiss, so handlers get the Date that was shown when OK was
		/// pressed.
		/// </summary>
		private void BtConfirmar_Click(object sender, EventArgs e)
		{
			OnDateTimeConfirmed(Date);
			this.Dismiss();
		}

		/// <summary>
		/// AddMonths clamps the day to the target month's length; for example, day 31 stepped into
		/// a 30-day month becomes day 30.
		/// </summary>
		private void Left_Click(object sender, EventArgs e)
		{
			switch (type)
			{
				case TipoPeriodicidad.Semanal:
					Date = Date.AddMonths(-1);
					break;
				case TipoPeriodicidad.Mensual:
					Date = Date.AddYears(-1);
					break;
				default:
					break;
			}
			UpdateTopSelector();
		}

		private void Right_Click(object sender, EventArgs e)
		{
			switch (type)
			{
				case TipoPeriodicidad.Semanal:
					Date = Date.AddMonths(1);
					break;
				case TipoPeriodicidad.Mensual:
					Date = Date.AddYears(1);
					break;
				default:
					break;
			}
			UpdateTopSelector();
		}

		/// <summary>
		/// Subscribers receive the confirmed DateTime. With no subscriber, the null-conditional
		/// invoke does nothing.
		/// </summary>
		public event EventHandler<System.DateTime> DateTimeConfirmedEvent;
		private void OnDateTimeConfirmed(DateTime date)
		{
			DateTimeConfirmedEvent?.Invoke(this, date);
		}
	}
}
