using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Serialization;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Galviren.Tests
{
    /// <summary>
    /// The program's folder as the program sees it (Application.ExecutablePath), emptied of its data
    /// before each test that uses it.
    /// </summary>
    public static class ProgramFolder
    {
        public static string Path => System.IO.Path.GetDirectoryName(Application.ExecutablePath);
        public static string Files => System.IO.Path.Combine(Path, "Files");
        public static string GGA => System.IO.Path.Combine(Files, "GGA");

        public static void Reset()
        {
            foreach (string sFolder in new[] { Files, System.IO.Path.Combine(Path, "Temp") })
            {
                if (Directory.Exists(sFolder))
                {
                    Directory.Delete(sFolder, true);
                }
            }
            Directory.CreateDirectory(GGA);
        }

        public static void Write<T>(string sFilename, T cObject)
        {
            using (TextWriter cWriter = new StreamWriter(sFilename))
            {
                new XmlSerializer(typeof(T)).Serialize(cWriter, cObject);
            }
        }

        public static T Read<T>(string sFilename)
        {
            using (TextReader cReader = new StreamReader(sFilename))
            {
                return (T)new XmlSerializer(typeof(T)).Deserialize(cReader);
            }
        }

        public static T Find<T>(Form fForm, string sName) where T : Control
        {
            return (T)fForm.Controls.Find(sName, true)[0];
        }

        /// <summary>
        /// Makes the main window the administrator's, as the start with /admin does, and shows its season again.
        /// </summary>
        public static void Admin(fMain f)
        {
            typeof(fMain).GetField("mbIsAdmin", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(f, true);
            typeof(fMain).GetMethod("ShowGGA", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, null);
        }

        /// <summary>
        /// Clicks the main window's menu item of that name.
        /// </summary>
        public static void ClickMenu(Form fForm, string sName)
        {
            Find<MenuStrip>(fForm, "msMain").Items.Find(sName, true)[0].PerformClick();
        }
    
        private static readonly Queue<Func<Form, bool>> mqAnswers = new Queue<Func<Form, bool>>();
        private static Timer mtAnswers;

        /// <summary>
        /// Queues an answer to the next window of type T that the code under test shows (modal
        /// dialogs included): act runs on it once it is visible.
        /// </summary>
        public static void Answer<T>(Action<T> act) where T : Form
        {
            Answer(f => f is T, f => act((T)f));
        }

        /// <summary>
        /// Queues a click on the button with that text in the next message box.
        /// </summary>
        public static void AnswerMessageBox(string sButton)
        {
            Answer(f => f.GetType().Name == "MessageBoxForm",
                f => f.Controls.OfType<Button>().First(b => b.Text.Replace("&", "") == sButton).PerformClick());
        }

        /// <summary>
        /// Like AnswerMessageBox, first adding the box's "title: text" to lsShown.
        /// </summary>
        public static void AnswerMessageBox(string sButton, List<string> lsShown)
        {
            Answer(f => f.GetType().Name == "MessageBoxForm", f =>
            {
                lsShown.Add(f.Text + ": " + f.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(f));
                f.Controls.OfType<Button>().First(b => b.Text.Replace("&", "") == sButton).PerformClick();
            });
        }

        private static void Answer(Func<Form, bool> fIs, Action<Form> act)
        {
            mqAnswers.Enqueue(f =>
            {
                if (!fIs(f)) return false;
                act(f);
                return true;
            });
            if (mtAnswers == null)
            {
                mtAnswers = new Timer { Interval = 50 };
                mtAnswers.Tick += (o, e) =>
                {
                    if (mqAnswers.Count == 0) return;
                    foreach (Form f in Application.OpenForms.Cast<Form>().Reverse().ToList())
                    {
                        if (f.Visible && mqAnswers.Peek()(f))
                        {
                            mqAnswers.Dequeue();
                            break;
                        }
                    }
                };
            }
            mtAnswers.Start();
        }

        /// <summary>
        /// Fails when an answer queued by the test was never used.
        /// </summary>
        public static void AssertAllAnswered()
        {
            int iLeft = mqAnswers.Count;
            mqAnswers.Clear();
            Assert.Equal(0, iLeft);
        }
    }
}
