/*
 * Maps circuit files to and from a name, an optional suffix and a year, and lists the circuits
 * found in a folder. File names are the root, the name, an optional suffix, a four-digit year and
 * the extension, joined by dots. The constructor parses that form and the Filename methods build
 * it, storing the result in msFilename when called on an instance. GetCircuits scans a folder and
 * caches one CircuitData per name in mhCircuits, which GetCircuitsData then reads, so GetCircuits
 * must run first.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;

namespace Galviren
{
    public class CircuitData
    {
        private string msName = string.Empty;
        private string msSuffix = string.Empty;
        private string msYear = string.Empty;
        private string msFilename = string.Empty;
        private Hashtable mhCircuits = new Hashtable();

        public CircuitData()
        {
        }

        /// <summary>
        /// Reads the parts from the right. For "Bubo.Open.A.0005.xml" the name without extension is
        /// "Bubo.Open.A.0005". The last dotted part gives year "0005", three dots mean a suffix is
        /// present so the next part gives "A", and the part after that gives name "Open". Without a
        /// suffix, "Bubo.Open.0005" has two dots and yields name "Open" with an empty suffix.
        /// </summary>
        public CircuitData(string sFilename)
        {
            msFilename = sFilename;
            string sFilenameWoExtension;
            sFilenameWoExtension = Path.GetFileNameWithoutExtension(sFilename);
            msYear = Path.GetExtension(sFilenameWoExtension).Replace(".", string.Empty);
            string[] filenameParts;
            filenameParts = sFilenameWoExtension.Split('.');
            if (filenameParts.Length - 1 == 3)
            {
                sFilenameWoExtension = Path.GetFileNameWithoutExtension(sFilenameWoExtension);
                msSuffix = Path.GetExtension(sFilenameWoExtension).Replace(".", string.Empty);
            }
            sFilenameWoExtension = Path.GetFileNameWithoutExtension(sFilenameWoExtension);
            msName = Path.GetExtension(sFilenameWoExtension).Replace(".", string.Empty);
        }

        public void SetName(string sName)
        {
            msName = sName;
        }

        public void SetSuffix(string sSuffix)
        {
            msSuffix = sSuffix;
        }

        public void SetYear(string sYear)
        {
            msYear = sYear;
        }

        /// <summary>
        /// Pads to four digits, so 5 becomes "0005".
        /// </summary>
        public void SetYear(int iYear)
        {
            msYear = iYear.ToString("0000");
        }

        public string GetName()
        {
            return msName;
        }

        public string GetSuffix()
        {
            return msSuffix;
        }

        public string GetYearString()
        {
            return msYear;
        }

        /// <summary>
        /// Convert.ToInt16 throws FormatException on the empty default or on non-digits, and
        /// OverflowException above 32767, so a valid year must be set first.
        /// </summary>
        public int GetYear()
        {
            return Convert.ToInt16(msYear);
        }

        /// <summary>
        /// A start year of 0 means the season starts the year before. Year 5 gives "0004-0005",
        /// while start year 3 with year 5 gives "0003-0005".
        /// </summary>
        public string GetSeason(int iStartYear)
        {
            string sSeason;
            if (iStartYear == 0)
                sSeason = (GetYear() - 1).ToString("0000") + "-" + GetYear().ToString("0000");
            else
                sSeason = iStartYear.ToString("0000") + "-" + GetYear().ToString("0000");
            return sSeason;
        }

        /// <summary>
        /// Gives "Open.A" with a suffix and "Open" without one; GetDetailedName gives "Open [A]"
        /// instead.
        /// </summary>
        public string GetFullName()
        {
            if (string.IsNullOrEmpty(GetSuffix()))
            {
                return GetName();
            }
            return GetName() + "." + GetSuffix();
        }

        public string GetDetailedName()
        {
            string sName;
            if (string.IsNullOrEmpty(GetSuffix()))
            {
                sName = GetName();
            }
            else
            {
                sName = GetName() + " [" + GetSuffix() + "]";
            }
            return sName;
        }

        public string Filename()
        {
            return msFilename;
        }

        /// <summary>
        /// Rebuilds the path under sPath from the stored name, suffix and year. The string year
        /// goes through Convert.ToInt16, so the same limits as GetYear apply.
        /// </summary>
        public string Filename(string sPath)
        {
            msFilename = Filename(sPath, msName, msSuffix, msYear);
            return msFilename;
        }

        public string Filename(string sPath, string sName, string sSuffix, string sYear)
        {
            msFilename = Filename(sPath, sName, sSuffix, Convert.ToInt16(sYear));
            return msFilename;
        }

        public string Filename(string sPath, string sName, string sYear)
        {
            msFilename = Filename(sPath, sName, Convert.ToInt16(sYear));
            return msFilename;
        }

        /// <summary>
        /// Trims the name and the suffix. A suffix made only of spaces trims to empty and is then
        /// left out, giving the no-suffix form.
        /// </summary>
        public static string Filename(string sPath, string sName, string sSuffix, int iYear)
        {
            string sFilename;
            if (string.IsNullOrEmpty(sSuffix))
            {
                sFilename = ComposeFilename(sPath, sName.Trim(), string.Empty, iYear);
            }
            else
            {
                sFilename = ComposeFilename(sPath, sName.Trim(), sSuffix.Trim(), iYear);
            }
            return sFilename;
        }

        public static string Filename(string sPath, string sName, int iYear)
        {
            return ComposeFilename(sPath, sName.Trim(), string.Empty, iYear);
        }

        /// <summary>
        /// With path "dir", name "Open", suffix "A" and year 5 this yields "Bubo.Open.A.0005.xml"
        /// joined to "dir" by Path.Combine. Without a suffix the "A." part is left out.
        /// </summary>
        private static string ComposeFilename(string sCircuitFilesPath, string sName, string sSuffix, int iCircuitYear)
        {
            string sFilename;
            if (string.IsNullOrEmpty(sSuffix))
            {
                sFilename = Path.Combine(sCircuitFilesPath, GetCircuitFilenameRoot() + sName + "." +
                    GetCircuitFilenameYear(iCircuitYear) + GetExtension());
            }
            else
            {
                sFilename = Path.Combine(sCircuitFilesPath, GetCircuitFilenameRoot() + sName + "." +
                    sSuffix + "." + GetCircuitFilenameYear(iCircuitYear) + GetExtension());
            }
            return sFilename;
        }

        public static string GetCircuitFilenameRoot()
        {
            return "Bubo.";
        }

        public static string GetCircuitFilenameYear(int iCircuitYear)
        {
            return iCircuitYear.ToString("0000");
        }

        public static string GetExtension()
        {
            return ".xml";
        }

        public static string GetBackupExtension()
        {
            return ".bak";
        }

        public static string GetPattern()
        {
            return GetCircuitFilenameRoot() + "*" + GetExtension();
        }

        /// <summary>
        /// Clears the cache, then parses each matching file. The key is the plain name, so when
        /// several files share a name through a different suffix or year, only the first one
        /// Directory.GetFiles returns is kept and the name is listed once.
        /// </summary>
        public List<string> GetCircuits(string sPath)
        {
            mhCircuits.Clear();
            string[] slCircuitsFullFilename = Directory.GetFiles(sPath, CircuitData.GetPattern());
            List<string> lCircuits = new List<string>();
            foreach (var sCircuitFullFilename in slCircuitsFullFilename)
            {
                CircuitData oCircuitData = new CircuitData(sCircuitFullFilename);
                if (!mhCircuits.Contains(oCircuitData.GetName()))
                {
                    mhCircuits.Add(oCircuitData.GetName(), oCircuitData);
                    lCircuits.Add(oCircuitData.GetName());
                }
            }
            return lCircuits;
        }

        /// <summary>
        /// Looks up the cache by the plain name GetCircuits used as key. Any other string, or a
        /// call made before GetCircuits, returns null.
        /// </summary>
        public CircuitData GetCircuitsData(string sDetailedName)
        {
            if (mhCircuits.Contains(sDetailedName))
                return (CircuitData)mhCircuits[sDetailedName];
            return null;
        }
    }
}
