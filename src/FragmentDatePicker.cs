/*
 * Shows a date picker dialog preset to CurrentDate and hands the chosen date to the callback given
 * to NewInstance; CurrentDate has to be set before Show, because OnCreateDialog reads it once.
 */
using Android.App;
using Android.OS;
using Android.Widget;
using System;

namespace MivaDex
{
    public class FragmentDatePicker : DialogFragment, DatePickerDialog.IOnDateSetListener
    {
        public DateTime CurrentDate { get; set; } = DateTime.Today;
        private Action<DateTime> _dateSelectedHandler = delegate { };

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        public static FragmentDatePicker NewInstance(Action<DateTime> onDateSelected)
        {
            FragmentDatePicker frag = new FragmentDatePicker { _dateSelectedHandler = onDateSelected };
            return frag;
        }

        public override Dialog OnCreateDialog(Bundle savedInstanceState)
        {
            // Android's DatePickerDialog counts months from 0, so one is subtracted here and added
            // back in OnDateSet: March is passed as 2, and 2 comes back as March.
            var dialog = new DatePickerDialog(Activity, this, CurrentDate.Year, CurrentDate.Month - 1, CurrentDate.Day);
            return dialog;
        }
        public void OnDateSet(DatePicker view, int year, int monthOfYear, int dayOfMonth)
        {
            DateTime selectedDate = new DateTime(year, monthOfYear + 1, dayOfMonth);
            _dateSelectedHandler(selectedDate);
        }
    }
}
