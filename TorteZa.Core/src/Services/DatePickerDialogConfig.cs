using System;

namespace TorteZa.Core.Services
{
    /// <summary>
    /// What the date picker opens on, the range it allows and its buttons.
    /// </summary>
    public class DatePickerDialogConfig
    {
        public DateTime? SelectedDate { get; set; }
        public DateTime? MinimumDate { get; set; }
        public DateTime? MaximumDate { get; set; }
        public string OkText { get; set; }
        public string CancelText { get; set; }
        public bool IsCancellable { get; set; }
    }
}
