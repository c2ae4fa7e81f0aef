// Stand-in for the Android platform: Android.Widget (text views, buttons, check boxes, images, layouts,
// spinners, lists and their adapters) and Android.Text.
using System;
using System.Collections;
using System.Collections.Generic;
using Android.Content;
using Android.Graphics;
using Android.Text;
using Android.Views;

namespace Android.Text
{
    public class TextChangedEventArgs : EventArgs
    {
        public int Start { get; }

        public TextChangedEventArgs(int Start)
        {
            this.Start = Start;
        }
    }
}

namespace Android.Widget
{
    public class TextView : View
    {
        private string TextValue = string.Empty;

        public event EventHandler<TextChangedEventArgs> TextChanged;

        public TextView(Context oContext) : base(oContext)
        {
        }

        /// <summary>Setting a different text raises TextChanged; Start is where the old and new text part.</summary>
        public string Text
        {
            get
            {
                return TextValue;
            }
            set
            {
                string oOld = TextValue;
                string oNew = value ?? string.Empty;
                // Android's setText notifies text watchers even when the new text equals the old
                // one, and reports start 0 for the whole replaced text; this stub skips equal text
                // and reports the first index where the two texts differ.
                if (oOld == oNew)
                {
                    return;
                }
                TextValue = oNew;
                int oStart = 0;
                while (oStart < oOld.Length && oStart < oNew.Length && oOld[oStart] == oNew[oStart])
                {
                    oStart++;
                }
                if (TextChanged != null)
                {
                    TextChanged(this, new TextChangedEventArgs(oStart));
                }
            }
        }

        /// <summary>
        /// Empty in this stub; Android's setTextColor changes the color the text is drawn in.
        /// </summary>
        public void SetTextColor(Color oColor)
        {
        }
    }

    public class EditText : TextView
    {
        public EditText(Context oContext) : base(oContext)
        {
        }

        /// <summary>
        /// Empty in this stub; Android's setSelection moves the cursor to Index.
        /// </summary>
        public void SetSelection(int Index)
        {
        }
    }

    public class Button : TextView
    {
        public Button(Context oContext) : base(oContext)
        {
        }
    }

    public class CompoundButton : Button
    {
        private bool CheckedValue;

        public event EventHandler<CheckedChangeEventArgs> CheckedChange;

        public CompoundButton(Context oContext) : base(oContext)
        {
        }

        public bool Checked
        {
            get
            {
                return CheckedValue;
            }
            set
            {
                if (CheckedValue == value)
                {
                    return;
                }
                CheckedValue = value;
                if (CheckedChange != null)
                {
                    CheckedChange(this, new CheckedChangeEventArgs());
                }
            }
        }

        /// <summary>A tap toggles the check, then raises Click.</summary>
        public override bool PerformClick()
        {
            Checked = !Checked;
            base.PerformClick();
            return true;
        }

        public class CheckedChangeEventArgs : EventArgs
        {
        }
    }

    public class CheckBox : CompoundButton
    {
        public CheckBox(Context oContext) : base(oContext)
        {
        }
    }

    public class ImageView : View
    {
        public Bitmap Bitmap { get; private set; }

        public ImageView(Context oContext) : base(oContext)
        {
        }

        public void SetImageBitmap(Bitmap oBitmap)
        {
            Bitmap = oBitmap;
        }
    }

    public class LinearLayout : ViewGroup
    {
        public LinearLayout(Context oContext) : base(oContext)
        {
        }
    }

    public class RelativeLayout : ViewGroup
    {
        public RelativeLayout(Context oContext) : base(oContext)
        {
        }
    }

    public class FrameLayout : ViewGroup
    {
        public FrameLayout(Context oContext) : base(oContext)
        {
        }
    }

    public class ScrollView : FrameLayout
    {
        public ScrollView(Context oContext) : base(oContext)
        {
        }
    }

    public class DatePicker : FrameLayout
    {
        public DatePicker(Context oContext) : base(oContext)
        {
        }
    }

    public class TimePicker : FrameLayout
    {
        public TimePicker(Context oContext) : base(oContext)
        {
        }
    }

    /// <summary>
    /// A view over an adapter. ItemSelected is raised later on the UI thread whenever the selected position
    /// differs from the last one reported (position 0 after an adapter is set), never for the same one again.
    /// </summary>
    public abstract class AdapterView : ViewGroup
    {
        private BaseAdapter AdapterValue;
        private int SelectedItemPosition = -1;
        private int LastReportedPosition = -1;

        public event EventHandler<ItemSelectedEventArgs> ItemSelected;

        protected AdapterView(Context oContext) : base(oContext)
        {
        }

        public BaseAdapter Adapter
        {
            get
            {
                return AdapterValue;
            }
            set
            {
                AdapterValue = value;
                LastReportedPosition = -1;
                SelectedItemPosition = value != null && value.Count > 0 ? 0 : -1;
                PostSelectionCheck();
            }
        }

        public Java.Lang.Object SelectedItem
        {
            get
            {
                if (AdapterValue == null || SelectedItemPosition < 0 || SelectedItemPosition >= AdapterValue.Count)
                {
                    return null;
                }
                return AdapterValue.GetItem(SelectedItemPosition);
            }
        }

        public void SetSelection(int Position)
        {
            if (AdapterValue == null || Position < 0 || Position >= AdapterValue.Count)
            {
                return;
            }
            SelectedItemPosition = Position;
            PostSelectionCheck();
        }

        private void PostSelectionCheck()
        {
            Context.Application.Looper.Post(() =>
            {
                if (SelectedItemPosition >= 0 && SelectedItemPosition != LastReportedPosition)
                {
                    LastReportedPosition = SelectedItemPosition;
                    if (ItemSelected != null)
                    {
                        ItemSelected(this, new ItemSelectedEventArgs());
                    }
                }
            });
        }

        public class ItemSelectedEventArgs : EventArgs
        {
        }
    }

    public class Spinner : AdapterView
    {
        public Spinner(Context oContext) : base(oContext)
        {
        }
    }

    public class ListView : AdapterView
    {
        private readonly List<View> Rows = new List<View>();
        private BaseAdapter RowsAdapter;

        public ListView(Context oContext) : base(oContext)
        {
        }

        /// <summary>Lays out the rows: each from the adapter's GetView, handing back the previous row view to reuse.
        /// As on Android, a new adapter never gets row views made by the one before it.</summary>
        public List<View> BindRows()
        {
            if (RowsAdapter != Adapter)
            {
                Rows.Clear();
                RowsAdapter = Adapter;
            }
            int oCount = Adapter == null ? 0 : Adapter.Count;
            for (int i = 0; i < oCount; i++)
            {
                View oRow = Adapter.GetView(i, i < Rows.Count ? Rows[i] : null, this);
                if (i < Rows.Count)
                {
                    Rows[i] = oRow;
                }
                else
                {
                    Rows.Add(oRow);
                }
            }
            if (Rows.Count > oCount)
            {
                Rows.RemoveRange(oCount, Rows.Count - oCount);
            }
            return new List<View>(Rows);
        }
    }

    public abstract class BaseAdapter : Java.Lang.Object
    {
        public abstract int Count { get; }

        public abstract Java.Lang.Object GetItem(int Position);

        public abstract long GetItemId(int Position);

        public abstract View GetView(int Position, View ConvertView, ViewGroup Parent);
    }

    public abstract class BaseAdapter<T> : BaseAdapter
    {
        public abstract T this[int Position] { get; }

        public override Java.Lang.Object GetItem(int Position)
        {
            return new Android.Runtime.JavaObject(this[Position]);
        }
    }

    /// <summary>Shows each item by ToString(); items come back wrapped in Android.Runtime.JavaObject.</summary>
    public class ArrayAdapter : BaseAdapter
    {
        private readonly Context CurrentContext;
        private readonly IList Items;

        /// <summary>
        /// TextViewResourceId is ignored here; Android inflates that layout for each row, while
        /// this stub's GetView makes a plain TextView.
        /// </summary>
        public ArrayAdapter(Context oContext, int TextViewResourceId, IList Objects)
        {
            CurrentContext = oContext;
            Items = Objects;
        }

        public override int Count
        {
            get { return Items.Count; }
        }

        public override Java.Lang.Object GetItem(int Position)
        {
            return new Android.Runtime.JavaObject(Items[Position]);
        }

        public override long GetItemId(int Position)
        {
            return Position;
        }

        public override View GetView(int Position, View ConvertView, ViewGroup Parent)
        {
            TextView oView = ConvertView as TextView ?? new TextView(CurrentContext);
            oView.Text = Convert.ToString(Items[Position]);
            return oView;
        }

        /// <summary>
        /// Empty in this stub; Android uses this layout for the drop-down rows of a spinner.
        /// </summary>
        public void SetDropDownViewResource(int Resource)
        {
        }
    }

    public class ArrayAdapter<T> : ArrayAdapter
    {
        public ArrayAdapter(Context oContext, int TextViewResourceId, IList<T> Objects) : base(oContext, TextViewResourceId, Objects as IList ?? new List<T>(Objects))
        {
        }
    }
}
