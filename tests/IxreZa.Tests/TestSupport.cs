using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace IxreZa.Tests
{
    /// <summary>
    /// Runs every test body on one long-lived STA thread: Windows Forms under Mono wants one thread.
    /// </summary>
    public static class Ui
    {
        private static readonly BlockingCollection<Action> Queue = new BlockingCollection<Action>();
        private static Thread _Thread;

        /// <summary>
        /// Runs the body with the test's one answerer of dialogs; a message box that no handler
        /// expects is closed and its text kept in Messages.
        /// </summary>
        public static void Run(Action<Dialogs> Body)
        {
            if (_Thread == null)
            {
                _Thread = new Thread(() => { foreach (Action a in Queue.GetConsumingEnumerable()) a(); }) { IsBackground = true };
                _Thread.SetApartmentState(ApartmentState.STA);
                _Thread.Start();
            }
            Exception Error = null;
            using (ManualResetEvent Done = new ManualResetEvent(false))
            {
                Queue.Add(() => { try { using (Dialogs D = new Dialogs()) Body(D); } catch (Exception ex) { Error = ex; } finally { Done.Set(); } });
                Done.WaitOne();
            }
            if (Error != null) throw new Exception(Error.Message, Error);
        }
    }

    /// <summary>
    /// Answers the dialogs a job opens, from a Windows Forms timer: each modal window that appears
    /// is handed to the next handler (message boxes are closed and their text kept).
    /// </summary>
    public sealed class Dialogs : IDisposable
    {
        private readonly System.Windows.Forms.Timer _Timer = new System.Windows.Forms.Timer { Interval = 100 };
        private readonly Queue<Action<Form>> _Handlers = new Queue<Action<Form>>();
        private readonly HashSet<Form> _Seen = new HashSet<Form>();
        public readonly List<string> Messages = new List<string>();
        public readonly List<string> Titles = new List<string>();

        public Dialogs()
        {
            this._Timer.Tick += (s, e) => this.Tick();
            this._Timer.Start();
        }

        /// <summary>
        /// The next window that is not a message box goes to this handler.
        /// </summary>
        public Dialogs Then(Action<Form> Handler)
        {
            this._Handlers.Enqueue(Handler);
            return this;
        }

        private void Tick()
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
            {
                if (!f.Visible || this._Seen.Contains(f) || !(f.Modal || f.GetType().Name == "MessageBoxForm")) continue;
                this._Seen.Add(f);
                this.Titles.Add(f.Text);
                if (f.GetType().Name == "MessageBoxForm")
                {
                    FieldInfo Text = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                    this.Messages.Add(Text == null ? f.Text : (string)Text.GetValue(f));
                    f.DialogResult = DialogResult.OK;
                }
                else if (this._Handlers.Count > 0)
                {
                    // Run from the window's message loop, not inside Tick: a dialog that the
                    // handler opens needs the timer again.
                    Action<Form> Handler = this._Handlers.Dequeue();
                    f.BeginInvoke((Action)(() => Handler(f)));
                }
                else
                    f.DialogResult = DialogResult.OK;
            }
        }

        public void Dispose()
        {
            this._Timer.Stop();
            this._Timer.Dispose();
        }

        /// <summary>
        /// The first control of that type and name in the window (any depth).
        /// </summary>
        public static T Find<T>(Control Parent, string Name = null) where T : Control
        {
            foreach (Control c in Parent.Controls)
            {
                if (c is T t && (Name == null || c.Name == Name)) return t;
                T Inner = Find<T>(c, Name);
                if (Inner != null) return Inner;
            }
            return null;
        }

        /// <summary>
        /// Clicks the window's button with that text (its DialogResult closes a modal window).
        /// </summary>
        public static void Click(Form f, string Text)
        {
            Button b = FindAll<Button>(f).First(x => x.Text == Text);
            b.PerformClick();
            if (b.DialogResult != DialogResult.None) f.DialogResult = b.DialogResult;
        }

        public static List<T> FindAll<T>(Control Parent) where T : Control
        {
            List<T> All = new List<T>();
            foreach (Control c in Parent.Controls)
            {
                if (c is T t) All.Add(t);
                All.AddRange(FindAll<T>(c));
            }
            return All;
        }
    }

    /// <summary>
    /// A fresh SQL Server stand-in for each test, and the program's main window started against it as
    /// a user logs in.
    /// </summary>
    public abstract class ProgramTest : IDisposable
    {
        protected readonly SqlServer.TdsServer Server;
        protected readonly string DataFolder;

        protected ProgramTest()
        {
            this.DataFolder = Path.Combine(Path.GetTempPath(), "ixreza-test-" + Guid.NewGuid().ToString("N"));
            this.Server = new SqlServer.TdsServer(new SqlServer.Engine(this.DataFolder), 0);
            this.Server.Start();
            Properties.Settings.Default.DatabaseServer = "127.0.0.1";
            Properties.Settings.Default.DatabasePort = this.Server.Port;
            Properties.Settings.Default.UseTestDB = false;
            Properties.Settings.Default.SelectedProject = -1;
            Properties.Settings.Default.FontSize = 8F;
            Connection.setLogin("");
            Connection.setPassword("");
            Connection.setTimeout(30);
            Connection.ResetDatabaseRoles();
        }

        /// <summary>
        /// Starts the main window as Program.Main does: the login window gets login and password,
        /// the database chooser keeps the preselected database.
        /// </summary>
        protected static FormIxreZa StartMain(Dialogs D, string Login = "ixadmin", string Password = "Admin#2026")
        {
            D.Then(f => LogIn(f, Login, Password)).Then(f => ChooseDatabase(f, "DiversityCollection_IxreZa"));
            FormIxreZa Main = new FormIxreZa();
            Main.Show();
            Application.DoEvents();
            return Main;
        }

        protected static void ChooseDatabase(Form f, string Database)
        {
            Dialogs.Find<ListBox>(f).SelectedValue = Database;
            Dialogs.Click(f, "OK");
        }

        protected static void LogIn(Form f, string Login, string Password)
        {
            Dialogs.Find<TextBox>(f, "textBoxLogin").Text = Login;
            Dialogs.Find<TextBox>(f, "textBoxPassword").Text = Password;
            Dialogs.Click(f, "OK");
        }

        protected static T Field<T>(object o, string Name)
        {
            return (T)o.GetType().GetField(Name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(o);
        }

        protected static void Call(object o, string Name, params object[] Args)
        {
            MethodInfo m = o.GetType().GetMethod(Name, BindingFlags.Instance | BindingFlags.NonPublic);
            try { m.Invoke(o, Args.Length == 0 && m.GetParameters().Length == 2 ? new object[] { null, EventArgs.Empty } : Args); }
            catch (TargetInvocationException ex) { throw ex.InnerException; }
        }

        /// <summary>
        /// Chooses the taxon in the main window's search and runs the search.
        /// </summary>
        protected static void Search(FormIxreZa Main, string Taxon, bool Synonyms = false, bool Hierarchy = false)
        {
            ComboBox c = Field<ComboBox>(Main, "comboBoxTaxon");
            c.Text = Taxon;
            Call(Main, "comboBoxTaxon_DropDown");
            c.SelectedIndex = 0;
            Field<CheckBox>(Main, "checkBoxSynonyms").Checked = Synonyms;
            Field<CheckBox>(Main, "checkBoxHierarchy").Checked = Hierarchy;
            Call(Main, "buttonSuche_Click");
            // The user then clicks the first finding of the list.
            ListBox List = Field<ListBox>(Main, "listBoxTaxa");
            List.ClearSelected();
            if (List.Items.Count > 0) List.SelectedIndex = 0;
        }

        protected static DataTable Funde(FormIxreZa Main)
        {
            return (DataTable)Field<ListBox>(Main, "listBoxTaxa").DataSource;
        }

        protected static string Scalar(string SQL)
        {
            return Connection.ExecuteScalar(SQL, false);
        }

        public void Dispose()
        {
            Ui.Run(D => { foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) f.Dispose(); });
            Connection.ResetDatabaseRoles();
            this.Server.Stop();
            try { Directory.Delete(this.DataFolder, true); } catch (IOException) { }
        }
    }
}
