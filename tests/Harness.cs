// Test helpers: a fresh database in the SQL Server stand-in for each test, one thread for every form, the
// program's start (frmLogin) logged in through sshd, and answers to the modal forms a job opens.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Configuration;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DegreePlanner;
using SqlServer;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class FormTest : IDisposable
{
    private static readonly BlockingCollection<Action> Work = new BlockingCollection<Action>();
    private readonly List<KeyValuePair<Func<Form, bool>, Action<Form>>> expected = new List<KeyValuePair<Func<Form, bool>, Action<Form>>>();
    private readonly List<Form> answered = new List<Form>();
    private Exception failure;
    private Form seen;
    private readonly TdsServer server;
    protected readonly Database Db;
    protected readonly string ConnectionString;

    static FormTest()
    {
        var thread = new Thread(() => { foreach (Action a in Work.GetConsumingEnumerable()) a(); }) { IsBackground = true };
        thread.SetApartmentState(ApartmentState.STA);
        thread.Start();
    }

    protected FormTest()
    {
        Db = new Database(":memory:", Root + "sql/schema.sql", Root + "sql/data.sql");
        server = new TdsServer(int.Parse(Setting("SqlPort")), Db, Setting("SqlUser"), Setting("SqlPassword"));
        ConnectionString = $"Data Source=127.0.0.1,{Setting("SqlPort")};Initial Catalog=DegreePlanner;User ID={Setting("SqlUser")};Password={Setting("SqlPassword")};Encrypt=false";
    }

    public void Dispose()
    {
        SqlConnection.ClearAllPools();
        server.Dispose();
    }

    protected static readonly string Root = System.IO.Path.GetFullPath(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../..")) + "/";

    protected static string Setting(string name) => ConfigurationManager.AppSettings[name];

    /// <summary>Runs the test's body on the forms' thread, with a timer that answers the expected forms.</summary>
    protected void Ui(Action body)
    {
        var done = new ManualResetEventSlim();
        Work.Add(() =>
        {
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) => Answer();
            timer.Start();
            try { body(); }
            catch (Exception ex) { failure = failure ?? ex; }
            timer.Dispose();
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) f.Close();
            done.Set();
        });
        if (!done.Wait(TimeSpan.FromSeconds(60))) throw new TimeoutException("a form was left open");
        if (failure != null) throw new Exception(failure.Message, failure);
        Assert.Empty(expected);
    }

    private void Answer()
    {
        // A dialog that Mono shows again is the same form, so only the ones still open count as answered.
        answered.RemoveAll(f => !f.Visible);
        if (expected.Count == 0) return;
        Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && !answered.Contains(f) && expected[0].Key(f));
        // A form is answered on the tick after it is first seen, once its Load and Shown have run.
        if (form == null || form != seen)
        {
            seen = form;
            return;
        }
        Action<Form> act = expected[0].Value;
        expected.RemoveAt(0);
        answered.Add(form);
        form.BeginInvoke((Action)(() =>
        {
            try { act(form); }
            catch (Exception ex) { failure = failure ?? ex; form.Close(); }
        }));
    }

    /// <summary>When a form of type T opens, act on it; the action must close it.</summary>
    protected void Expect<T>(Action<T> act) where T : Form => expected.Add(new KeyValuePair<Func<Form, bool>, Action<Form>>(f => f is T, f => act((T)f)));

    /// <summary>When a message box with this caption opens, click the button.</summary>
    protected void ExpectMessage(string caption, string button = "OK") =>
        expected.Add(new KeyValuePair<Func<Form, bool>, Action<Form>>(f => f.Text == caption, f => Click(f, button)));

    /// <summary>When a file dialog with this title opens, type the path as its file name and click the button.</summary>
    protected void ExpectFile(string title, string path, string button) =>
        expected.Add(new KeyValuePair<Func<Form, bool>, Action<Form>>(f => f.Text == title, f =>
        {
            All<ComboBox>(f).First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
            Click(f, button);
        }));

    protected static void Click(Control parent, string text) =>
        All<Button>(parent).First(b => b.Text.Replace("&", "") == text).PerformClick();

    protected static IEnumerable<T> All<T>(Control parent) where T : Control =>
        parent.Controls.Cast<Control>().SelectMany(c => (c is T ? new[] { (T)c } : new T[0]).Concat(All<T>(c)));

    protected static T Get<T>(object form, string name) =>
        (T)form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(form);

    protected static object Call(object target, string method, params object[] args) =>
        target.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public)
            .First(m => m.Name == method && m.GetParameters().Length == args.Length).Invoke(target, args);

    protected static DataGridView Rows(Control grid) => All<DataGridView>(grid).First();

    /// <summary>The start as the program runs it: frmLogin shown, the sample user logged in.</summary>
    protected frmLogin LogIn(string user = "jsmith", string password = "planner")
    {
        var login = new frmLogin();
        login.Show();
        Get<Control>(login, "txtUserName").Text = user;
        Get<Control>(login, "txtPassword").Text = password;
        Get<Button>(login, "cmdLogin").PerformClick();
        return login;
    }

    protected string Scalar(string sql) => Convert.ToString(Db.Execute(sql, new Dictionary<string, object>())[0].Rows.Rows.Select(r => r[0]).FirstOrDefault());
}
