using System.IO;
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
    }
}
