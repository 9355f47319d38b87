// Stands in for the finger-vein reader JMNAPIXLib.JMXCtrl (a COM control) and for finding it by its CLSID: a capture reads the finger named by GARVARO_VEIN_FINGER (default "finger1"), whose template is made from that name.
using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;

namespace JMNAPIXLib
{
    [Guid("B0719926-7977-40BC-A378-808BE243D352")]
    public class JMXCtrl
    {
        public bool SilentBeep { get; set; }
        public bool ShowUI { get; set; }
        public bool ShowReset { get; set; }
        public ViewStateEnum ViewStateCapture { get; set; }
        public ViewStateEnum ViewStateConfirm { get; set; }
        public string CryptKeyIV { get; set; }
        public SecLvEnum SecurityLevel { get; set; }
        public int MaxNumberOfCandidates { get; set; } = 1;
        public int ErrorCode { get; }
        public string ErrorMessage { get; } = "";
        public string NewStoredTemplate { get; private set; }
        public string NewMatchingTemplate { get; private set; }
        public int IdentifyResult { get; private set; }
        public int[] IndexOfCandidates { get; private set; } = new int[0];

        /// <summary>The reader is always connected here.</summary>
        public bool QueryUnits() { return true; }

        /// <summary>Reads the finger and keeps its template for storing and for matching.</summary>
        public bool Enroll(int count)
        {
            NewStoredTemplate = NewMatchingTemplate = Capture();
            return true;
        }

        /// <summary>Reads the finger and looks for it among the stored templates.</summary>
        public bool IdentifyEx(object storedTemplates) { return MatchEx(Capture(), storedTemplates); }

        /// <summary>
        /// IdentifyResult is the number of stored templates equal to the given one (at most
        /// MaxNumberOfCandidates), IndexOfCandidates their positions in the list.
        /// </summary>
        public bool MatchEx(object template, object storedTemplates)
        {
            IndexOfCandidates = ((object[])storedTemplates).Select((t, i) => Equals(t, template) ? i : -1).Where(i => i >= 0).Take(MaxNumberOfCandidates).ToArray();
            IdentifyResult = IndexOfCandidates.Length;
            return true;
        }

        private static string Capture()
        {
            string finger = Environment.GetEnvironmentVariable("GARVARO_VEIN_FINGER");
            using (var sha = SHA256.Create())
            {
                return Convert.ToBase64String(sha.ComputeHash(Encoding.UTF8.GetBytes(string.IsNullOrEmpty(finger) ? "finger1" : finger)));
            }
        }
    }
}

namespace GarvaRo.Forms
{
    /// <summary>
    /// There is no COM registry here: Marshal.GetTypeFromCLSID in the forms finds the class of this
    /// program that carries the CLSID as its Guid, and passes any other CLSID to the system.
    /// </summary>
    internal static class Marshal
    {
        public static Type GetTypeFromCLSID(Guid clsid)
        {
            return typeof(Marshal).Assembly.GetTypes().FirstOrDefault(t => t.IsClass && t.IsDefined(typeof(GuidAttribute), false) && t.GUID == clsid)
                ?? System.Runtime.InteropServices.Marshal.GetTypeFromCLSID(clsid);
        }
    }
}
