// Stands in for DevExpress (DevExpress.XtraScheduler, DevExpress.XtraBars): a month-view scheduler that
// paints its storage's appointments on their days, and the popup menu its right-click offers.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;

namespace DevExpress.XtraBars
{
    public class PopupMenu
    {
        public List<ToolStripMenuItem> Items { get; } = new List<ToolStripMenuItem>();
    }
}

namespace DevExpress.XtraScheduler
{
    public enum AppointmentType { Normal }

    public enum SchedulerViewType { Month }

    public enum UsedAppointmentType { All, None }

    public enum AppointmentTimeVisibility { Auto, Always, Never }

    public class Appointment
    {
        /// <summary>
        /// The type and end are dropped, so an appointment shows on its start day only, where a
        /// DevExpress appointment keeps End and Type and spans the days between.
        /// </summary>
        public Appointment(AppointmentType type, DateTime start, DateTime end, string subject)
        {
            Start = start;
            Subject = subject;
        }
        public DateTime Start { get; }
        public string Subject { get; }
    }

    public class AppointmentCollection : List<Appointment>
    {
        /// <summary>
        /// Only Add and Clear raise Changed; other List members such as Remove or Insert change the
        /// list without repainting the control, unlike a DevExpress storage.
        /// </summary>
        internal event EventHandler Changed;
        public new void Add(Appointment apt) { base.Add(apt); Changed?.Invoke(this, EventArgs.Empty); }
        public new void Clear() { base.Clear(); Changed?.Invoke(this, EventArgs.Empty); }
    }

    public class SchedulerStorage : Component, ISupportInitialize
    {
        public SchedulerStorage(IContainer container) { container?.Add(this); }
        public AppointmentCollection Appointments { get; } = new AppointmentCollection();
        public bool EnableReminders { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class TimeRuler { }

    public class SchedulerAppearance
    {
        public AppearanceObject Appointment { get; } = new AppearanceObject();
    }

    public class SchedulerOptionsBehavior
    {
        public bool ShowRemindersForm { get; set; }
    }

    public class SchedulerOptionsCustomization
    {
        public UsedAppointmentType AllowAppointmentCopy { get; set; }
        public UsedAppointmentType AllowAppointmentCreate { get; set; }
        public UsedAppointmentType AllowAppointmentDelete { get; set; }
        public UsedAppointmentType AllowAppointmentDrag { get; set; }
        public UsedAppointmentType AllowAppointmentDragBetweenResources { get; set; }
        public bool AllowAppointmentMultiSelect { get; set; }
        public UsedAppointmentType AllowAppointmentResize { get; set; }
        public UsedAppointmentType AllowInplaceEditor { get; set; }
    }

    public class AppointmentDisplayOptions
    {
        public bool AppointmentAutoHeight { get; set; }
        public AppointmentTimeVisibility StartTimeVisibility { get; set; }
        public AppointmentTimeVisibility EndTimeVisibility { get; set; }
    }

    public class SchedulerViewBase
    {
        public bool Enabled { get; set; } = true;
        public List<TimeRuler> TimeRulers { get; } = new List<TimeRuler>();
        public SchedulerAppearance Appearance { get; } = new SchedulerAppearance();
        public AppointmentDisplayOptions AppointmentDisplayOptions { get; } = new AppointmentDisplayOptions();
        public bool CompressWeekend { get; set; } = true;
    }

    public class SchedulerViews
    {
        public SchedulerViewBase DayView { get; } = new SchedulerViewBase();
        public SchedulerViewBase WorkWeekView { get; } = new SchedulerViewBase();
        public SchedulerViewBase WeekView { get; } = new SchedulerViewBase();
        public SchedulerViewBase MonthView { get; } = new SchedulerViewBase();
        public SchedulerViewBase TimelineView { get; } = new SchedulerViewBase();
    }

    public class AppointmentViewInfo
    {
        internal AppointmentViewInfo(Appointment appointment) { Appointment = appointment; }
        public Appointment Appointment { get; }
        public AppearanceObject Appearance { get; } = new AppearanceObject { BackColor = Color.White };
    }

    public class AppointmentViewInfoCustomizingEventArgs : EventArgs
    {
        internal AppointmentViewInfoCustomizingEventArgs(AppointmentViewInfo viewInfo) { ViewInfo = viewInfo; }
        public AppointmentViewInfo ViewInfo { get; }
    }

    public delegate void AppointmentViewInfoCustomizingEventHandler(object sender, AppointmentViewInfoCustomizingEventArgs e);

    public class AppointmentFormEventArgs : EventArgs
    {
        internal AppointmentFormEventArgs(Appointment appointment) { Appointment = appointment; }
        public Appointment Appointment { get; }
        public bool Handled { get; set; }
    }

    public delegate void AppointmentFormEventHandler(object sender, AppointmentFormEventArgs e);

    public class PopupMenuShowingEventArgs : EventArgs
    {
        internal PopupMenuShowingEventArgs(PopupMenu menu) { Menu = menu; }
        public PopupMenu Menu { get; }
    }

    public delegate void PopupMenuShowingEventHandler(object sender, PopupMenuShowingEventArgs e);

    /// <summary>
    /// A month view: a title row with buttons to earlier and later months, then six weeks of days, each
    /// day listing its appointments' subjects in the colours AppointmentViewInfoCustomizing gives.
    /// </summary>
    public class SchedulerControl : Control, ISupportInitialize
    {
        private const int TitleHeight = 28, DayHeaderHeight = 20, LineHeight = 16;
        private SchedulerStorage storage;
        private DateTime start = DateTime.Today;
        private readonly List<KeyValuePair<Appointment, Rectangle>> shown = new List<KeyValuePair<Appointment, Rectangle>>();

        public SchedulerControl()
        {
            DoubleBuffered = true;
            BackColor = SystemColors.Window;
        }

        /// <summary>
        /// ActiveViewType, Views, OptionsBehavior, OptionsCustomization and Appearance are never
        /// read: the control always draws a month view with no reminders, creating, dragging,
        /// resizing or in-place editing, which DevExpress governs by these.
        /// </summary>
        public SchedulerViewType ActiveViewType { get; set; }
        public SchedulerAppearance Appearance { get; } = new SchedulerAppearance();
        public SchedulerOptionsBehavior OptionsBehavior { get; } = new SchedulerOptionsBehavior();
        public SchedulerOptionsCustomization OptionsCustomization { get; } = new SchedulerOptionsCustomization();
        public SchedulerViews Views { get; } = new SchedulerViews();

        public event PopupMenuShowingEventHandler PopupMenuShowing;
        public event AppointmentFormEventHandler EditAppointmentFormShowing;
        public event AppointmentViewInfoCustomizingEventHandler AppointmentViewInfoCustomizing;

        /// <summary>The month shown is the one holding Start.</summary>
        public DateTime Start
        {
            get { return start; }
            set { start = value; Invalidate(); }
        }

        public SchedulerStorage Storage
        {
            get { return storage; }
            set
            {
                storage = value;
                storage.Appointments.Changed += (s, e) => Invalidate();
                Invalidate();
            }
        }

        public void BeginInit() { }
        public void EndInit() { }

        private DateTime MonthStart => new DateTime(start.Year, start.Month, 1);
        /// <summary>
        /// Weeks always start on Sunday, where DevExpress follows the culture: a month whose 1st is
        /// a Wednesday (DayOfWeek 3) starts the grid three days earlier.
        /// </summary>
        private DateTime FirstShownDay => MonthStart.AddDays(-(int)MonthStart.DayOfWeek);
        private Rectangle PrevButton => new Rectangle(4, 4, 24, TitleHeight - 8);
        private Rectangle NextButton => new Rectangle(Width - 28, 4, 24, TitleHeight - 8);

        private Rectangle DayCell(int index)
        {
            int cellWidth = Width / 7, cellHeight = (Height - TitleHeight - DayHeaderHeight) / 6;
            return new Rectangle(index % 7 * cellWidth, TitleHeight + DayHeaderHeight + index / 7 * cellHeight, cellWidth, cellHeight);
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            shown.Clear();
            var centre = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center };
            using (var bold = new Font(Font, FontStyle.Bold))
            {
                g.DrawString(MonthStart.ToString("MMMM yyyy"), bold, Brushes.Black, new RectangleF(0, 0, Width, TitleHeight), centre);
                g.DrawString("<", bold, Brushes.Black, PrevButton, centre);
                g.DrawString(">", bold, Brushes.Black, NextButton, centre);
            }
            for (int d = 0; d < 7; d++)
                g.DrawString(((DayOfWeek)d).ToString(), Font, Brushes.Black, new RectangleF(DayCell(d).X, TitleHeight, DayCell(d).Width, DayHeaderHeight), centre);
            for (int i = 0; i < 42; i++)
            {
                DateTime day = FirstShownDay.AddDays(i);
                Rectangle cell = DayCell(i);
                g.FillRectangle(day.Month == MonthStart.Month ? SystemBrushes.Window : SystemBrushes.Control, cell);
                g.DrawRectangle(SystemPens.ControlDark, cell);
                g.DrawString(day.Day.ToString(), Font, Brushes.Black, cell.X + 2, cell.Y + 1);
                int y = cell.Y + LineHeight + 2;
                if (storage == null) continue;
                foreach (Appointment apt in storage.Appointments)
                {
                    // Appointments that do not fit in the cell are skipped with no sign;
                    // DevExpress shows a button to reach the rest.
                    if (apt.Start.Date != day || y + LineHeight > cell.Bottom) continue;
                    var info = new AppointmentViewInfo(apt);
                    // Raised for each appointment on every paint; only the BackColor set on
                    // ViewInfo.Appearance is used.
                    AppointmentViewInfoCustomizing?.Invoke(this, new AppointmentViewInfoCustomizingEventArgs(info));
                    var bar = new Rectangle(cell.X + 2, y, cell.Width - 4, LineHeight - 1);
                    using (var brush = new SolidBrush(info.Appearance.BackColor))
                        g.FillRectangle(brush, bar);
                    g.DrawRectangle(Pens.Gray, bar);
                    g.DrawString(apt.Subject, Font, Brushes.Black, bar, new StringFormat(StringFormatFlags.NoWrap) { Trimming = StringTrimming.EllipsisCharacter });
                    shown.Add(new KeyValuePair<Appointment, Rectangle>(apt, bar));
                    y += LineHeight;
                }
            }
        }

        private Appointment AppointmentAt(Point p)
        {
            foreach (var pair in shown)
                if (pair.Value.Contains(p)) return pair.Key;
            return null;
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            if (e.Button == MouseButtons.Left && PrevButton.Contains(e.Location))
                Start = MonthStart.AddMonths(-1);
            else if (e.Button == MouseButtons.Left && NextButton.Contains(e.Location))
                Start = MonthStart.AddMonths(1);
            else if (e.Button == MouseButtons.Right)
            {
                var menu = new PopupMenu();
                menu.Items.Add(new ToolStripMenuItem("Previous Month", null, (s, a) => Start = MonthStart.AddMonths(-1)));
                menu.Items.Add(new ToolStripMenuItem("Next Month", null, (s, a) => Start = MonthStart.AddMonths(1)));
                PopupMenuShowing?.Invoke(this, new PopupMenuShowingEventArgs(menu));
                if (menu.Items.Count == 0) return;
                var strip = new ContextMenuStrip();
                strip.Items.AddRange(menu.Items.ToArray());
                strip.Show(this, e.Location);
            }
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            Appointment apt = AppointmentAt(e.Location);
            if (apt == null) return;
            // Handled is never read and no form follows, so an appointment is edited only by what
            // handlers do; DevExpress shows its own edit form unless Handled is set.
            EditAppointmentFormShowing?.Invoke(this, new AppointmentFormEventArgs(apt));
        }
    }
}
