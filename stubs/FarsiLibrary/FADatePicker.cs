// Stands in for FarsiLibrary.Win (FADatePicker, FAContainerComboBox, Enums, BaseClasses) as this
// project's forms and BaseTools use it: a text box hosted in a control (BaseTools.Methods looks for
// "TextBox whose Parent is FADatePicker"), Text "" meaning no date, SelectedDateTime (DateTime),
// UpdateTextValue(), Theme/ScrollOption/Multiline kept and ignored. Dates are Persian "yyyy/MM/dd".
using System;
using System.Windows.Forms;
using FarsiLibrary.Utils;
using FarsiLibrary.Win.BaseClasses;
using FarsiLibrary.Win.Enums;

namespace FarsiLibrary.Win.Enums
{
    public enum ThemeTypes { Office2003, Office2007, Office2007Blue, Office2k7, WindowsXP, Hana }

    public enum ScrollOptionTypes { None, Day, Month, Both, Horizontal, YearMonthDay }
}

namespace FarsiLibrary.Win.BaseClasses
{
    /// <summary>Base of the FarsiLibrary controls: carries the (ignored) visual theme.</summary>
    public class BaseStyledControl : UserControl
    {
        public ThemeTypes Theme { get; set; }
    }
}

namespace FarsiLibrary.Win.Controls
{
    /// <summary>
    /// A control hosting one TextBox; Text, MaxLength and the key/click events of the box are the
    /// control's own (handlers see the control as sender and their e.Handled reaches the box).
    /// </summary>
    public class FAContainerComboBox : BaseStyledControl
    {
        protected readonly TextBox textBox = new TextBox();

        public FAContainerComboBox()
        {
            textBox.Dock = DockStyle.Fill;
            Controls.Add(textBox);
            Height = textBox.PreferredHeight;
            textBox.TextChanged += (s, e) => OnTextChanged(e);
            textBox.KeyDown += (s, e) => OnKeyDown(e);
            textBox.KeyPress += (s, e) => OnKeyPress(e);
            textBox.KeyUp += (s, e) => OnKeyUp(e);
            textBox.Click += (s, e) => OnClick(e);
        }

        public override string Text
        {
            get { return textBox.Text; }
            set { textBox.Text = value ?? ""; }
        }

        public int MaxLength
        {
            get { return textBox.MaxLength; }
            set { textBox.MaxLength = value; }
        }

        /// <summary>Kept for the designer code; the box stays single-line.</summary>
        public bool Multiline { get; set; }
    }

    /// <summary>
    /// Persian date picker. The box shows and takes "yyyy/MM/dd" (PersianCalendar). Valid typed text
    /// updates SelectedDateTime at once and is zero-padded on leaving; empty text means "no date" and
    /// leaves SelectedDateTime as it was (as in FarsiLibrary). Up/Down step a day, PageUp/PageDown a
    /// month.
    /// </summary>
    public class FADatePicker : FAContainerComboBox
    {
        private DateTime selectedDateTime = DateTime.MinValue;
        private bool updating;

        public FADatePicker()
        {
            textBox.TextChanged += (s, e) => TakeText();
            textBox.Leave += (s, e) => { if (TakeText()) UpdateTextValue(); };
            textBox.KeyDown += OnBoxKeyDown;
        }

        public ScrollOptionTypes ScrollOption { get; set; }

        /// <summary>Setting it also shows the date ("" for DateTime.MinValue).</summary>
        public DateTime SelectedDateTime
        {
            get { return selectedDateTime; }
            set
            {
                selectedDateTime = value;
                UpdateTextValue();
            }
        }

        /// <summary>Writes SelectedDateTime into the box as Persian "yyyy/MM/dd".</summary>
        public void UpdateTextValue()
        {
            updating = true;
            try
            {
                bool inRange = selectedDateTime >= PersianDate.Calendar.MinSupportedDateTime
                               && selectedDateTime <= PersianDate.Calendar.MaxSupportedDateTime;
                Text = selectedDateTime == DateTime.MinValue || !inRange
                    ? "" : new PersianDate(selectedDateTime).ToString();
            }
            finally { updating = false; }
        }

        /// <summary>Takes a valid Persian text as the selected date; keeps the time of day if the day is unchanged.</summary>
        private bool TakeText()
        {
            if (updating || Text.Trim() == "") return false;
            DateTime dt;
            try { dt = PersianDateConverter.ToGregorianDateTime(Text); }
            catch (FormatException) { return false; }
            catch (ArgumentException) { return false; }
            if (dt != selectedDateTime.Date) selectedDateTime = dt;
            return true;
        }

        private void OnBoxKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Handled || e.Modifiers != Keys.None) return;
            int days = e.KeyCode == Keys.Up ? 1 : e.KeyCode == Keys.Down ? -1 : 0;
            int months = e.KeyCode == Keys.PageUp ? 1 : e.KeyCode == Keys.PageDown ? -1 : 0;
            if (days == 0 && months == 0) return;
            DateTime start = TakeText() ? selectedDateTime : DateTime.Today;
            try { SelectedDateTime = PersianDate.Calendar.AddMonths(PersianDate.Calendar.AddDays(start, days), months); }
            catch (ArgumentException) { }
            e.Handled = true;
        }
    }
}
