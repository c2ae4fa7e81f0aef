/*
 * Shows a 24-hour time picker preset to CurrentTime and passes the chosen time to the callback
 * given to NewInstance; with the default DateTime.MinValue it opens at 00:00.
 */
using Android.App;
using Android.OS;
using Android.Widget;
using System;

namespace MivaDex
{
    public class FragmentTimePicker : DialogFragment, TimePickerDialog.IOnTimeSetListener
    {
        public DateTime CurrentTime { get; set; } = DateTime.MinValue;
        private Action<DateTime> _TimeSelectedHandler = delegate { };

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        public static FragmentTimePicker NewInstance(Action<DateTime> onTimeSelected)
        {
            FragmentTimePicker frag = new FragmentTimePicker { _TimeSelectedHandler = onTimeSelected };
            return frag;
        }

        public override Dialog OnCreateDialog(Bundle savedInstanceState)
        {
            return new TimePickerDialog(Activity, this, CurrentTime.Hour, CurrentTime.Minute, true);
        }

        public void OnTimeSet(TimePicker view, int Hour, int Minute)
        {
            // The result starts from the default DateTime, so it carries only hours and minutes on
            // day 1 of year 1: 14 and 30 give 14:30 on that day.
            DateTime selectedDateTime = new DateTime();
            selectedDateTime = selectedDateTime.AddHours(Hour);
            selectedDateTime = selectedDateTime.AddMinutes(Minute);
            _TimeSelectedHandler(selectedDateTime);
        }
    }
}
