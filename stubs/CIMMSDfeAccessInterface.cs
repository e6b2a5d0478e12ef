// Stand-in for CIMMSDfeAccessInterface, the print server's native DFE access layer (a device), which
// can't be had here. It is compiled into the CIMMSDfeAccessWrapper assembly and holds only the members
// that the wrapper calls. The device is the folder that the environment variable CIMMS_DFE_DIR names:
// a file "deviceinfo.txt" of key=value lines (the field names of DeviceInfo below) and one sub-folder
// for each list kind, whose file names are that list. Names and text come out as Shift_JIS bytes.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text;

namespace CIMMSDfeAccessLibrary
{
    public class CIMMSDfeAccessInterface : IDisposable
    {
        /// <summary>CIMMS_DFE_DIR is unset.</summary>
        public const uint ERROR_NO_SETTING = 1;
        /// <summary>The folder that CIMMS_DFE_DIR names is missing.</summary>
        public const uint ERROR_NO_DEVICE = 2;
        /// <summary>No session: DfeInitialize has not succeeded, or DfeFinalize has ended it.</summary>
        public const uint ERROR_NOT_INITIALIZED = 3;
        /// <summary>The list's sub-folder is missing.</summary>
        public const uint ERROR_NO_LIST = 4;
        /// <summary>A line of deviceinfo.txt has an unknown key or a value that is not a number.</summary>
        public const uint ERROR_BAD_DEVICE_INFO = 5;

        /// <summary>The device info as the native layer reports it: numbers, and text as bytes.</summary>
        public class DeviceInfo
        {
            public int dfeID, dfeVerMajor, dfeVerMinor, dfeVerInternal, dfeVerPatch;
            public int fontNum, serverType, countryCode, serverConfig;
            public byte[] iotSerialNum = new byte[0], code = new byte[0], serial = new byte[0];
        }

        private static readonly Encoding s_Text = Encoding.GetEncoding("shift_jis");
        private string m_Dir;
        private uint m_ErrorNumber;
        private byte[][] m_FileList = new byte[0][];

        public uint getErrorNumber()
        {
            return m_ErrorNumber;
        }

        public bool DfeInitialize()
        {
            string dir = Environment.GetEnvironmentVariable("CIMMS_DFE_DIR");
            if (string.IsNullOrEmpty(dir))
            {
                return Fail(ERROR_NO_SETTING);
            }
            if (!Directory.Exists(dir))
            {
                return Fail(ERROR_NO_DEVICE);
            }
            m_Dir = dir;
            return true;
        }

        public bool DfeFinalize()
        {
            if (m_Dir == null)
            {
                return Fail(ERROR_NOT_INITIALIZED);
            }
            m_Dir = null;
            return true;
        }

        public bool DfeSetEncoding(string locale)
        {
            return m_Dir != null || Fail(ERROR_NOT_INITIALIZED);
        }

        public bool SetCancelStatus()
        {
            return m_Dir != null || Fail(ERROR_NOT_INITIALIZED);
        }

        /// <summary>Reads deviceinfo.txt; info stays null when the device reports none.</summary>
        public bool GetDeviceInfo(out DeviceInfo info)
        {
            info = null;
            if (m_Dir == null)
            {
                return Fail(ERROR_NOT_INITIALIZED);
            }
            string path = Path.Combine(m_Dir, "deviceinfo.txt");
            if (!File.Exists(path))
            {
                return true;
            }
            DeviceInfo read = new DeviceInfo();
            foreach (string line in File.ReadAllLines(path))
            {
                int eq = line.IndexOf('=');
                FieldInfo field = eq < 0 ? null : typeof(DeviceInfo).GetField(line.Substring(0, eq).Trim());
                string value = eq < 0 ? null : line.Substring(eq + 1).Trim();
                int number;
                if (field != null && field.FieldType == typeof(byte[]))
                {
                    field.SetValue(read, s_Text.GetBytes(value));
                }
                else if (field != null && int.TryParse(value, out number))
                {
                    field.SetValue(read, number);
                }
                else
                {
                    return Fail(ERROR_BAD_DEVICE_INFO);
                }
            }
            info = read;
            return true;
        }

        public bool GetCalibFileList()
        {
            return Fetch("calib");
        }

        public bool GetCalibTargetList()
        {
            return Fetch("calibtarget");
        }

        public bool GetScannerAdjustList()
        {
            return Fetch("scanneradjust");
        }

        public bool GetPCFList(bool icc)
        {
            return Fetch(icc ? "pcf_icc" : "pcf_mes");
        }

        public bool GetCMYKSourceProfileList(bool icc)
        {
            return Fetch(icc ? "cmyksource_icc" : "cmyksource_mes");
        }

        /// <summary>kind 1 is ICC, 2 is DPF, 0 is both.</summary>
        public bool GetCMYKDLProfileList(int kind)
        {
            if (kind == 1)
            {
                return Fetch("cmykdl_icc");
            }
            if (kind == 2)
            {
                return Fetch("cmykdl_dpf");
            }
            return Fetch("cmykdl_icc", "cmykdl_dpf");
        }

        /// <summary>The list that the last successful fetch produced.</summary>
        public byte[][] GetFileList()
        {
            return m_FileList;
        }

        public void Dispose()
        {
            m_Dir = null;
        }

        private bool Fetch(params string[] folders)
        {
            if (m_Dir == null)
            {
                return Fail(ERROR_NOT_INITIALIZED);
            }
            List<byte[]> names = new List<byte[]>();
            foreach (string folder in folders)
            {
                string path = Path.Combine(m_Dir, folder);
                if (!Directory.Exists(path))
                {
                    return Fail(ERROR_NO_LIST);
                }
                string[] files = Directory.GetFiles(path);
                Array.Sort(files, StringComparer.Ordinal);
                foreach (string file in files)
                {
                    names.Add(s_Text.GetBytes(Path.GetFileName(file)));
                }
            }
            m_FileList = names.ToArray();
            return true;
        }

        private bool Fail(uint errorNumber)
        {
            m_ErrorNumber = errorNumber;
            return false;
        }
    }
}
