// Stand-in for Labyrinth.WSGalviren, the proxy of the club website's document service (a server that
// can't be had here). It keeps each saved document in the folder that the update address (appSetting
// "UpdateAddress", a file:// address) names, with its version date as the file's time, so that the
// program's downloads find it there; website files go beside them, in a folder named by the program.
// It checks no account: only that the website user and password are given.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Xml;

namespace Galviren.Labyrinth
{
    /// <summary>
    /// A stored document: its file name and version (its date, or a program's product version).
    /// </summary>
    public class DocumentVersion
    {
        public string Name { get; set; }
        public string Version { get; set; }
    }

    public class WSGalviren
    {
        private string msPath = new Uri(ConfigurationManager.AppSettings["UpdateAddress"] ?? "https://www.updates.example/public/Galviren/").LocalPath;

        public int SaveDocument(string sUser, string sMachine, string sProgram, string sVersion, string sWebUser, string sWebPassword, string sName, string sDocument, DateTime dtVersionDate, XmlDocument xmlDocument)
        {
            int iReturn = Store(sWebUser, sWebPassword, msPath, sName, xmlDocument);
            if (iReturn == 0)
            {
                File.SetLastWriteTime(Path.Combine(msPath, sName), dtVersionDate);
            }
            return iReturn;
        }

        public int UploadDocument(string sUser, string sMachine, string sProgram, string sVersion, string sWebUser, string sWebPassword, string sName, XmlDocument xmlDocument)
        {
            return Store(sWebUser, sWebPassword, Path.Combine(msPath, sProgram), sName, xmlDocument);
        }

        /// <summary>
        /// The stored documents; none while nothing was stored.
        /// </summary>
        public DocumentVersion[] GetDocumentsVersion()
        {
            List<DocumentVersion> lDocuments = new List<DocumentVersion>();
            foreach (string sFile in Directory.Exists(msPath) ? Directory.GetFiles(msPath) : new string[0])
            {
                lDocuments.Add(new DocumentVersion { Name = Path.GetFileName(sFile), Version = Path.GetExtension(sFile) == ".exe" ? FileVersionInfo.GetVersionInfo(sFile).ProductVersion : File.GetLastWriteTime(sFile).ToString() });
            }
            return lDocuments.ToArray();
        }

        public void Abort()
        {
        }

        private int Store(string sWebUser, string sWebPassword, string sPath, string sName, XmlDocument xmlDocument)
        {
            if (string.IsNullOrEmpty(sWebUser) || string.IsNullOrEmpty(sWebPassword))
            {
                return -10;
            }
            if (string.IsNullOrEmpty(sName))
            {
                return -20;
            }
            if (xmlDocument == null || xmlDocument.DocumentElement == null)
            {
                return -23;
            }

            Directory.CreateDirectory(sPath);
            xmlDocument.Save(Path.Combine(sPath, sName));
            return 0;
        }
    }
}
