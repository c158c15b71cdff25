/*
 * Shows a read-only month calendar of the degree plans for one district's lodges and hands the
 * chosen plan's id back through RetDegreePlanId. Load moves the calendar to today and fills the
 * district list. Shown restores the district that FormClosing saved under the current user's
 * registry key, and each change of district rebuilds the appointments in LoadCalendar. Opening an
 * appointment looks its plan up again from the subject and start, then closes the form. The
 * subject text links three handlers: LoadCalendar builds it, the lookup matches it in SQL, and the
 * colour handler searches it for the degree name.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraScheduler;

namespace DegreePlanner
{
    public class frmDistrictCalendar : DevExpress.XtraEditors.XtraForm
    {
        private readonly string ConnectionString;
        private readonly string Lodges;
        private readonly SQLDB SQL;
        private readonly int UserId;

        /// <summary>
        /// Stays 0 unless an appointment is opened; it is set just before the form closes itself.
        /// </summary>
        public int RetDegreePlanId;

        private System.ComponentModel.IContainer components;
        private SchedulerStorage calStorage;
        private SchedulerControl calDegrees;
        private DevExpress.XtraEditors.LabelControl lblDistrict;
        private DevExpress.XtraEditors.ComboBoxEdit cboDistrict;

        public frmDistrictCalendar(string pConnectionString, int pUserId, string pLodges)
        {
            InitializeComponent();
            ConnectionString = pConnectionString;
            UserId = pUserId;
            Lodges = pLodges;
            RetDegreePlanId = 0;
            SQL = new SQLDB(ConnectionString);
        }

        private void calDegrees_EditAppointmentFormShowing(object sender, AppointmentFormEventArgs e)
        {
            string SqlCmd;

            // An appointment carries only its subject and start, so the plan is found again by
            // rebuilding "lodge - degree" plus the start's date and time. This must match the subject format built
            // in LoadCalendar.
            SqlCmd = "select degreeplanid from degreeplan dp with(nolock) " +
                     "inner join lodge l with(nolock) on dp.lodgeno = l.lodgeno " +
                     "inner join degree d with(nolock) on dp.degreeno = d.degreeno " +
                     "where l.name + ' - ' + d.name = {0} and thedate = '{1:MM/dd/yyyy HH:mm:ss}'";

            // The start is formatted to whole seconds, so a plan at 19:30 matches only where
            // thedate is exactly 19:30:00. LoadCalendar takes Start straight from thedate, which
            // keeps the two equal.
            SqlCmd = string.Format(SqlCmd, Utilities.SqlStr(e.Appointment.Subject), e.Appointment.Start);
            RetDegreePlanId = SQL.FetchValue(SqlCmd, 0);

            // Handled stops the scheduler from showing its own edit form, and Close ends the
            // dialog with the id already stored.
            e.Handled = true;
            Close();
        }

        private void calDegrees_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            // With every item removed, right-clicking offers nothing, in line with the designer
            // settings that forbid creating, copying, deleting or dragging appointments.
            e.Menu.Items.Clear();
        }

        private void calDegrees_AppointmentViewInfoCustomizing(object sender, AppointmentViewInfoCustomizingEventArgs e)
        {
            // The test is > 0 rather than >= 0 because the degree name follows "lodge - " and so
            // cannot sit at index 0; e.g. "Elm - Passing" finds Passing at 6. The first word found
            // wins, and a subject with none of the three keeps the default colour.
            if (e.ViewInfo.Appointment.Subject.IndexOf("Initiation") > 0)
            {
                e.ViewInfo.Appearance.BackColor = Color.LightSalmon;
            }
            else
            {
                if (e.ViewInfo.Appointment.Subject.IndexOf("Passing") > 0)
                {
                    e.ViewInfo.Appearance.BackColor = Color.LightBlue;
                }
                else
                {
                    if (e.ViewInfo.Appointment.Subject.IndexOf("Raising") > 0)
                    {
                        e.ViewInfo.Appearance.BackColor = Color.LightGreen;
                    }
                }
            }
        }

        private void cboDistrict_SelectedIndexChanged(object sender, EventArgs e)
        {
            LoadCalendar();
        }

        private void frmDistrictCalendar_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // CreateSubKey opens the key or creates it; a failure is only reported, and the
                // form still closes.
                Microsoft.Win32.RegistryKey regkey = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(@"SOFTWARE\SyveRa\DegreePlanner\frmDistrictCalendar");
                regkey.SetValue("District", cboDistrict.Text);
                regkey.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Registry Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void frmDistrictCalendar_Load(object sender, EventArgs e)
        {
            calDegrees.Start = DateTime.Today;
            LoadDistricts();
        }

        private void frmDistrictCalendar_Shown(object sender, EventArgs e)
        {
            try
            {
                Microsoft.Win32.RegistryKey regkey = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(@"SOFTWARE\SyveRa\DegreePlanner\frmDistrictCalendar");
                // A missing value reads as "", which leaves no district, and LoadCalendar then
                // returns at once.
                cboDistrict.Text = (string)regkey.GetValue("District", "");
                regkey.Close();
            }
            catch (Exception)
            {
                cboDistrict.Text = "";
            }
        }

        private void LoadCalendar()
        {
            string SqlCmd;

            // Without a district, the appointments already shown are left as they are.
            if (cboDistrict.Text == "")
            {
                return;
            }

            // Cleared first so that switching districts does not mix the old district's plans with
            // the new ones.
            calStorage.Appointments.Clear();

            SqlCmd = "select distinct l.name as lodge,d.name as degree,dp.thedate,dp.degreeno,dp.lodgeno " +
                     "from degreeplan dp with(nolock) " +
                     "inner join lodge l with(nolock) on dp.lodgeno = l.lodgeno " +
                     "inner join degree d with(nolock) on dp.degreeno = d.degreeno " +
                     "where l.district = {0} order by thedate,lodgeno";
            SqlCmd = string.Format(SqlCmd, Utilities.SqlStr(cboDistrict.Text));
            SQL.FetchFirst(SqlCmd);
            while (!SQL.EOF())
            {
                // Each plan becomes a 2.5-hour appointment, e.g. 19:00 to 21:30. The month view
                // hides both times, so only the subject "lodge - degree" is seen. Start is thedate
                // unchanged, which the lookup in EditAppointmentFormShowing relies on.
                Appointment apt = new Appointment(AppointmentType.Normal, Convert.ToDateTime(SQL.Value("TheDate")), Convert.ToDateTime(SQL.Value("TheDate")).AddHours(2.5), string.Format("{0} - {1}", SQL.Value("Lodge"), SQL.Value("Degree")));
                calStorage.Appointments.Add(apt);
                SQL.FetchNext();
            }
        }

        private void LoadDistricts()
        {
            // Runs once from Load, in ascending order; after that, SelectedIndexChanged drives
            // each reload.
            SQL.FetchFirst("select distinct district from lodge with(nolock) order by 1");
            while (!SQL.EOF())
            {
                cboDistrict.Properties.Items.Add(SQL.Value("District"));

                SQL.FetchNext();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Only the month view is enabled, and appointment create, copy, delete, drag, resize and
        /// in-place edit are all turned off, so opening an appointment is the one appointment
        /// action that reaches this form's code.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            TimeRuler timeRuler1 = new TimeRuler();
            TimeRuler timeRuler2 = new TimeRuler();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDistrictCalendar));
            this.calStorage = new SchedulerStorage(this.components);
            this.calDegrees = new SchedulerControl();
            this.lblDistrict = new DevExpress.XtraEditors.LabelControl();
            this.cboDistrict = new DevExpress.XtraEditors.ComboBoxEdit();
            ((System.ComponentModel.ISupportInitialize)(this.calStorage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.calDegrees)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboDistrict.Properties)).BeginInit();
            this.SuspendLayout();
            //
            // calStorage
            //
            this.calStorage.EnableReminders = false;
            //
            // calDegrees
            //
            this.calDegrees.ActiveViewType = SchedulerViewType.Month;
            this.calDegrees.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.calDegrees.Appearance.Appointment.Options.UseTextOptions = true;
            this.calDegrees.Appearance.Appointment.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.calDegrees.Location = new Point(12, 64);
            this.calDegrees.Name = "calDegrees";
            this.calDegrees.OptionsBehavior.ShowRemindersForm = false;
            this.calDegrees.OptionsCustomization.AllowAppointmentCopy = UsedAppointmentType.None;
            this.calDegrees.OptionsCustomization.AllowAppointmentCreate = UsedAppointmentType.None;
            this.calDegrees.OptionsCustomization.AllowAppointmentDelete = UsedAppointmentType.None;
            this.calDegrees.OptionsCustomization.AllowAppointmentDrag = UsedAppointmentType.None;
            this.calDegrees.OptionsCustomization.AllowAppointmentDragBetweenResources = UsedAppointmentType.None;
            this.calDegrees.OptionsCustomization.AllowAppointmentMultiSelect = false;
            this.calDegrees.OptionsCustomization.AllowAppointmentResize = UsedAppointmentType.None;
            this.calDegrees.OptionsCustomization.AllowInplaceEditor = UsedAppointmentType.None;
            this.calDegrees.Size = new Size(752, 497);
            this.calDegrees.Start = new DateTime(2012, 3, 18, 0, 0, 0, 0);
            this.calDegrees.Storage = this.calStorage;
            this.calDegrees.TabIndex = 1;
            this.calDegrees.Text = "Promotion Calendar";
            this.calDegrees.Views.DayView.Enabled = false;
            this.calDegrees.Views.DayView.TimeRulers.Add(timeRuler1);
            this.calDegrees.Views.MonthView.Appearance.Appointment.Options.UseTextOptions = true;
            this.calDegrees.Views.MonthView.Appearance.Appointment.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.calDegrees.Views.MonthView.AppointmentDisplayOptions.AppointmentAutoHeight = true;
            this.calDegrees.Views.MonthView.AppointmentDisplayOptions.EndTimeVisibility = AppointmentTimeVisibility.Never;
            this.calDegrees.Views.MonthView.AppointmentDisplayOptions.StartTimeVisibility = AppointmentTimeVisibility.Never;
            this.calDegrees.Views.MonthView.CompressWeekend = false;
            this.calDegrees.Views.TimelineView.Enabled = false;
            this.calDegrees.Views.WeekView.Enabled = false;
            this.calDegrees.Views.WorkWeekView.Enabled = false;
            this.calDegrees.Views.WorkWeekView.TimeRulers.Add(timeRuler2);
            this.calDegrees.PopupMenuShowing += new PopupMenuShowingEventHandler(this.calDegrees_PopupMenuShowing);
            this.calDegrees.EditAppointmentFormShowing += new AppointmentFormEventHandler(this.calDegrees_EditAppointmentFormShowing);
            this.calDegrees.AppointmentViewInfoCustomizing += new AppointmentViewInfoCustomizingEventHandler(this.calDegrees_AppointmentViewInfoCustomizing);
            //
            // lblDistrict
            //
            this.lblDistrict.Location = new Point(18, 24);
            this.lblDistrict.Name = "lblDistrict";
            this.lblDistrict.Size = new Size(33, 13);
            this.lblDistrict.TabIndex = 17;
            this.lblDistrict.Text = "District";
            //
            // cboDistrict
            //
            this.cboDistrict.Location = new Point(62, 21);
            this.cboDistrict.Name = "cboDistrict";
            this.cboDistrict.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboDistrict.Properties.DropDownRows = 30;
            this.cboDistrict.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cboDistrict.Size = new Size(173, 20);
            this.cboDistrict.TabIndex = 16;
            this.cboDistrict.SelectedIndexChanged += new EventHandler(this.cboDistrict_SelectedIndexChanged);
            //
            // frmDistrictCalendar
            //
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(776, 573);
            this.Controls.Add(this.lblDistrict);
            this.Controls.Add(this.cboDistrict);
            this.Controls.Add(this.calDegrees);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmDistrictCalendar";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "District Calendar";
            this.Load += new EventHandler(this.frmDistrictCalendar_Load);
            this.Shown += new EventHandler(this.frmDistrictCalendar_Shown);
            this.FormClosing += new FormClosingEventHandler(this.frmDistrictCalendar_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.calStorage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.calDegrees)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboDistrict.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
