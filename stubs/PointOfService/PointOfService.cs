// Stands in for POS for .NET (Microsoft.PointOfService): the customer display, receipt printer and cash drawer append what they are sent to the device log.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Microsoft.PointOfService
{
    public enum DeviceCompatibilities { OposAndCompatibilityLevel1 }
    public enum DisplayTextMode { Normal }
    public enum PrinterStation { Receipt }
    public enum PrinterTransactionControl { Transaction, Normal }

    public static class DeviceType
    {
        public const string PosPrinter = "PosPrinter";
    }

    public class DeviceInfo
    {
        public string Type { get; internal set; }
        public string ServiceObjectName { get; internal set; }
    }

    public class DeviceCollection : ReadOnlyCollectionBase
    {
        internal DeviceCollection(IEnumerable<DeviceInfo> devices) { foreach (DeviceInfo d in devices) InnerList.Add(d); }
    }

    public class PosControlException : Exception
    {
        public PosControlException(string message) : base(message) { }
    }

    public class PosExplorer
    {
        /// <summary>
        /// The devices installed on this machine: GARVARO_POS_DEVICES, "Type:ServiceObjectName" joined by commas.
        /// </summary>
        public DeviceCollection GetDevices(DeviceCompatibilities compatibility) { return GetDevices(null, compatibility); }

        public DeviceCollection GetDevices(string type, DeviceCompatibilities compatibility)
        {
            // The compatibility argument is ignored. The list comes from GARVARO_POS_DEVICES or a
            // fixed default of three devices, where POS for .NET enumerates the service objects
            // installed on the machine. An entry without a colon gets an empty ServiceObjectName.
            string list = Environment.GetEnvironmentVariable("GARVARO_POS_DEVICES") ?? "LineDisplay:DM-D110,PosPrinter:TM-T88V,CashDrawer:CashDrawer";
            return new DeviceCollection(list.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(d => d.Split(new[] { ':' }, 2))
                .Select(d => new DeviceInfo { Type = d[0].Trim(), ServiceObjectName = d.Length > 1 ? d[1].Trim() : "" })
                .Where(d => type == null || d.Type == type));
        }

        public PosCommon CreateInstance(DeviceInfo device)
        {
            PosCommon p = device.Type == "LineDisplay" ? new LineDisplay() : device.Type == "CashDrawer" ? new CashDrawer() : device.Type == DeviceType.PosPrinter ? (PosCommon)new PosPrinter() : null;
            if (p == null) throw new PosControlException("unknown device type " + device.Type);
            p.Device = device;
            return p;
        }
    }

    public abstract class PosCommon
    {
        internal DeviceInfo Device;
        public bool DeviceEnabled { get; set; }
        public void Open() { }
        public void Close() { DeviceEnabled = false; }

        /// <summary>Appends one record to the device log (GARVARO_DEVICE_LOG, else devices.log in the current folder).</summary>
        internal void Send(string text)
        {
            if (!DeviceEnabled) throw new PosControlException(Device.ServiceObjectName + " is not enabled");
            string log = Environment.GetEnvironmentVariable("GARVARO_DEVICE_LOG");
            File.AppendAllText(string.IsNullOrEmpty(log) ? "devices.log" : log,
                string.Format("{0:yyyy-MM-dd HH:mm:ss} {1} {2}: {3}{4}", DateTime.Now, Device.Type, Device.ServiceObjectName, text.Replace("\x1b", "ESC"), Environment.NewLine));
        }
    }

    public abstract class PosDevice : PosCommon
    {
        /// <summary>
        /// Claim ignores its timeout and never fails, and Open does nothing, so DeviceEnabled can
        /// be set on a device that was never opened or claimed. POS for .NET requires Open, and
        /// Claim for exclusive-use devices, before enabling, and throws PosControlException
        /// otherwise.
        /// </summary>
        public void Claim(int timeout) { }
        public void Release() { DeviceEnabled = false; }
    }

    public class LineDisplay : PosDevice
    {
        public void ClearText() { Send("ClearText"); }
        public void DisplayTextAt(int row, int column, string data, DisplayTextMode attribute) { Send(string.Format("DisplayTextAt {0},{1} {2}", row, column, data)); }
    }

    public class PosPrinter : PosDevice
    {
        public bool RecLetterQuality { get; set; }
        public bool AsyncMode { get; set; }
        private List<string> transaction;

        /// <summary>Transaction holds the prints that follow; Normal prints what is held.</summary>
        public void TransactionPrint(PrinterStation station, PrinterTransactionControl control)
        {
            Send("TransactionPrint " + station + " " + control);
            List<string> held = transaction;
            transaction = control == PrinterTransactionControl.Transaction ? new List<string>() : null;
            if (held != null && transaction == null) held.ForEach(Send);
        }

        public void ClearOutput() { Send("ClearOutput"); if (transaction != null) transaction.Clear(); }

        public void PrintNormal(PrinterStation station, string data)
        {
            string text = "PrintNormal " + station + Environment.NewLine + data;
            if (transaction != null) transaction.Add(text); else Send(text);
        }
    }

    public class CashDrawer : PosDevice
    {
        public void OpenDrawer() { Send("OpenDrawer"); }
    }
}
