using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SkinSelect.Tests
{
    /// <summary>
    /// A stand-in game folder in a temporary folder, the Program settings pointing at it, and
    /// Form1 reached as the program joins it: its handlers and controls through reflection.
    /// </summary>
    public class Game : IDisposable
    {
        public string Dir;
        public Form1 Form;

        public Game()
        {
            Dir = Path.Combine(Path.GetTempPath(), "skinselect-" + Guid.NewGuid().ToString("N")) + "/";
            GameFolder.Make(Dir);
            Program.LoLPath = Dir;
            Program.iniFile = Dir + "SkinSelect.ini";
            Program.cfg = null;
        }

        /// <summary>
        /// Creates and shows the form on the settings in cfg.
        /// </summary>
        public Form1 Open(Dictionary<string, string> cfg = null)
        {
            Program.cfg = cfg;
            Form = new Form1();
            Form.Show();
            return Form;
        }

        public string File(string relative)
        {
            return Dir + relative.Replace('\\', '/');
        }

        public string Read(string relative)
        {
            return System.IO.File.ReadAllText(File(relative));
        }

        public List<Champion> Champions
        {
            get { return Get<Champions>("Champions").List; }
        }

        public T Get<T>(string field)
        {
            return (T)typeof(Form1).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Form);
        }

        public object Call(string method, params object[] args)
        {
            return typeof(Form1).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(Form, args);
        }

        /// <summary>
        /// Runs an event handler of the form with no sender.
        /// </summary>
        public void Click(string handler)
        {
            Call(handler, null, EventArgs.Empty);
        }

        public void Select(string champion)
        {
            Get<ListBox>("listBox1").SelectedIndex = Champions.FindIndex(c => c.Name == champion);
        }

        /// <summary>
        /// Runs act and closes the message box it shows, returning the box's text (null if none).
        /// </summary>
        public static string Dismiss(Action act)
        {
            string text = null;
            Timer timer = new Timer();
            timer.Interval = 100;
            timer.Tick += (s, e) =>
            {
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => !(f is Form1));
                if (box != null)
                {
                    timer.Stop();
                    text = MessageText(box);
                    box.Close();
                }
            };
            timer.Start();
            try
            {
                act();
            }
            finally
            {
                timer.Stop();
                timer.Dispose();
            }
            return text;
        }

        static string MessageText(Form box)
        {
            FieldInfo field = box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
            return field == null ? box.Text : (string)field.GetValue(box);
        }

        /// <summary>
        /// Starts Program.Main on the current settings file; whileOpen runs once the main window
        /// is up (or gets null when the program shows no main window), then the window closes.
        /// </summary>
        public static void RunProgram(Action<Form1> whileOpen)
        {
            Exception error = null;
            Timer timer = new Timer();
            timer.Interval = 200;
            timer.Tick += (s, e) =>
            {
                timer.Stop();
                Form open = Application.OpenForms.Cast<Form>().FirstOrDefault();
                try
                {
                    whileOpen(open as Form1);
                }
                catch (Exception ex)
                {
                    error = ex;
                }
                if (open != null)
                {
                    open.Close();
                }
            };
            timer.Start();
            typeof(Program).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
            timer.Dispose();
            if (error != null)
            {
                throw error;
            }
        }

        /// <summary>
        /// Reads the first segment of an inibin: key to value.
        /// </summary>
        public static Dictionary<uint, int> ReadInibin(byte[] data)
        {
            Dictionary<uint, int> values = new Dictionary<uint, int>();
            int count = BitConverter.ToUInt16(data, 5);
            for (int i = 0; i < count; i++)
            {
                values[BitConverter.ToUInt32(data, 7 + i * 4)] = BitConverter.ToInt32(data, 7 + count * 4 + i * 4);
            }
            return values;
        }

        public void Dispose()
        {
            if (Form != null)
            {
                Form.Dispose();
            }
            Directory.Delete(Dir, true);
        }
    }
}
