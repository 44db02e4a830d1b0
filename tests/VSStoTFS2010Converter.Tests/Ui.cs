using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using VSStoTFS2010Converter;
using VSStoTFS2010Converter.Properties;
using Xunit;

// The windows share the main window and the settings, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace VSStoTFS2010Converter.Tests
{
    /// <summary>
    /// Drives the program's windows as a user would: through their handlers, answering the
    /// message boxes and dialogs that they open. Windows Forms needs an X display (DISPLAY).
    /// </summary>
    static class Ui
    {
        /// <summary>
        /// Starts as the program does, with the main window first, working in a new temp folder
        /// and running the stand-ins built beside the tests.
        /// </summary>
        public static frmMain StartMainWindow()
        {
            Settings.Default.PreviousProjects = null;
            Settings.Default.TempFolderPath = NewFolder();
            Settings.Default.VSSConverterAppFolderPath = AppDomain.CurrentDomain.BaseDirectory;
            return new frmMain();
        }

        public static string NewFolder()
        {
            string Folder = Path.Combine(Path.GetTempPath(), "VSStoTFS2010ConverterTests", Path.GetRandomFileName());
            Directory.CreateDirectory(Folder);
            return Folder;
        }

        /// <summary>
        /// A VSS database folder: srcsafe.ini, users.txt with Admin, Guest, jsmith and mdoe, and
        /// jsmith's ss.ini naming $/Acme as the current project.
        /// </summary>
        public static string NewVSSDatabase()
        {
            string Folder = NewFolder();
            File.WriteAllText(Path.Combine(Folder, "srcsafe.ini"), "Data_Path = data\r\nUsers_Txt = users.txt\r\n");
            File.WriteAllText(Path.Combine(Folder, "users.txt"), "Admin = users\\admin\\ss.ini\r\nGuest = users\\guest\\ss.ini\r\njsmith = users\\jsmith\\ss.ini\r\nmdoe = users\\mdoe\\ss.ini\r\n");
            Directory.CreateDirectory(Path.Combine(Folder, "users", "jsmith"));
            File.WriteAllText(Path.Combine(Folder, "users", "jsmith", "ss.ini"), "[$/]\r\nProject = $/Acme\r\n");
            return Folder;
        }

        public static T Get<T>(object Window, string Name)
        {
            return (T)Window.GetType().GetField(Name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(Window);
        }

        public static void Set(object Window, string TextBoxName, string Text)
        {
            Get<TextBox>(Window, TextBoxName).Text = Text;
        }

        /// <summary>
        /// Calls a private method of the window, e.g. a button's Click handler.
        /// </summary>
        public static void Call(object Window, string Method, params object[] Arguments)
        {
            MethodInfo Handler = Window.GetType().GetMethod(Method, BindingFlags.Instance | BindingFlags.NonPublic);
            Handler.Invoke(Window, Arguments.Length > 0 ? Arguments : new object[] { null, EventArgs.Empty });
        }

        public static T Opened<T>() where T : Form
        {
            return Application.OpenForms.OfType<T>().Last();
        }

        public static List<string[]> Rows(DataGridView Grid)
        {
            return Grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => new[] { (string)r.Cells[0].Value, (string)r.Cells[1].Value }).ToList();
        }

        /// <summary>
        /// Runs Action and answers each modal window that it opens, in turn, with the next
        /// answer. Returns the text of each message box (the title of any other window).
        /// </summary>
        public static List<string> Answering(Action Action, params Action<Form>[] Answers)
        {
            List<string> Shown = new List<string>();
            Dictionary<Form, DateTime> Answered = new Dictionary<Form, DateTime>();
            Timer Watch = new Timer { Interval = 50 };
            Watch.Tick += delegate
            {
                // A window that its answer left open fails the test rather than hang it.
                foreach (Form Open in Answered.Keys.Where(f => f.Visible && DateTime.Now - Answered[f] > TimeSpan.FromSeconds(5)).ToList())
                {
                    Shown.Add("still open: " + Open.Text);
                    Answered[Open] = DateTime.MaxValue;
                    Open.DialogResult = DialogResult.Abort;
                }
                Form Modal = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && f.Visible && !Answered.ContainsKey(f));
                if (Modal == null) return;
                Answered[Modal] = DateTime.Now;
                FieldInfo MessageText = Modal.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                Shown.Add(MessageText != null ? (string)MessageText.GetValue(Modal) : Modal.Text);
                if (Shown.Count <= Answers.Length) Answers[Shown.Count - 1](Modal);
                else Modal.DialogResult = DialogResult.Cancel;
            };
            Watch.Start();
            try
            {
                Action();
            }
            finally
            {
                Watch.Stop();
                Watch.Dispose();
            }
            Assert.Equal(Answers.Length, Shown.Count);
            return Shown;
        }

        public static Action<Form> Press(DialogResult Result)
        {
            return Modal => Modal.DialogResult = Result;
        }
    }
}
