using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace NCx2N.Tests {
    /// <summary>
    /// Reaches the forms' private members as their event handlers do, and lets the message loop
    /// run while a test waits for the analysis.
    /// </summary>
    static class Ui {
        const BindingFlags All = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        public static T Get<T>(object target, string name) {
            return (T)target.GetType().GetField(name, All).GetValue(target);
        }

        public static object Call(object target, string name, params object[] arguments) {
            return target.GetType().GetMethod(name, All).Invoke(target, arguments);
        }

        public static void Click(object target, string handler) {
            Call(target, handler, null, EventArgs.Empty);
        }

        public static void Pump(Func<bool> done, int milliseconds = 20000) {
            Stopwatch watch = Stopwatch.StartNew();
            while (!done() && watch.ElapsedMilliseconds < milliseconds) {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            Application.DoEvents();
            Assert.True(done(), "timed out");
        }

        /// <summary>
        /// Answers the next save dialog with the path, as a user types the name and presses Save.
        /// </summary>
        public static void SaveAs(string path) {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (sender, e) => {
                foreach (Form form in Application.OpenForms) {
                    if (form.Text != "Save As") continue;
                    timer.Stop();
                    foreach (Control control in form.Controls) if (control is ComboBox && control.Text == "") control.Text = path;
                    foreach (Control control in form.Controls) if (control is Button && control.Text == "Save") ((Button)control).PerformClick();
                    return;
                }
            };
            timer.Start();
        }

        /// <summary>
        /// The example program that the README's start command opens.
        /// </summary>
        public static string Example {
            get {
                string folder = AppDomain.CurrentDomain.BaseDirectory;
                while (!File.Exists(Path.Combine(folder, "sample.nc"))) folder = Path.GetDirectoryName(folder);
                return Path.Combine(folder, "sample.nc");
            }
        }

        /// <summary>
        /// Settings as on a first start, with G90 at the start of a program.
        /// </summary>
        public static void FreshSettings() {
            Properties.Settings.Default.Reset();
            Properties.Settings.Default.D_F5checkBoxG90 = false;
            Form1.errorMessageNum = 0;
        }
    }
}
