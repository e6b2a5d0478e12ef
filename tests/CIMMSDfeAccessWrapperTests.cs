/*
 * xunit tests of the wrapper over a device folder that each test builds under the temp path and
 * names in CIMMS_DFE_DIR. They check that device info comes back converted, including Japanese
 * text, and that it is null when deviceinfo.txt is absent. They also check that each list call
 * reads its own sub-folder and that DfeFinalize ends the session. Further tests cover calls made
 * without a session and show that an error number outlives a later success. The constructor
 * creates the folder and Dispose deletes it; Open starts a session.
 */
using System;
using System.IO;
using System.Linq;
using CIMMSDfeAccessLibrary;
using Xunit;

namespace CIMMSDfeAccessLibrary.Tests
{
    // Each test points CIMMS_DFE_DIR, which is process-wide, at a device folder of its own, so the
    // tests stay in one class and xunit runs them one at a time.
    public class CIMMSDfeAccessWrapperTests : IDisposable
    {
        /// <summary>
        /// The sub-folder names the interface reads, one per list; all are filled in
        /// EachListReadsItsKind so a call wired to the wrong folder returns another kind's name.
        /// </summary>
        private static readonly string[] ListKinds = { "calib", "calibtarget", "scanneradjust", "pcf_icc", "pcf_mes",
            "cmykdl_icc", "cmykdl_dpf", "cmyksource_icc", "cmyksource_mes" };

        /// <summary>
        /// A random name under the temp path gives each test instance a fresh, empty device.
        /// </summary>
        private readonly string m_Device = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

        public CIMMSDfeAccessWrapperTests()
        {
            Directory.CreateDirectory(m_Device);
            // Set after the folder exists, so DfeInitialize's Directory.Exists check passes.
            Environment.SetEnvironmentVariable("CIMMS_DFE_DIR", m_Device);
        }

        public void Dispose()
        {
            // Recursive, so the files and sub-folders a test wrote go too.
            Directory.Delete(m_Device, true);
        }

        /// <summary>
        /// The assertion stops a test early if no session can start; the caller disposes the
        /// wrapper.
        /// </summary>
        private CIMMSDfeAccessWrapper Open()
        {
            CIMMSDfeAccessWrapper wrapper = new CIMMSDfeAccessWrapper();
            Assert.True(wrapper.DfeInitialize());
            return wrapper;
        }

        [Fact]
        public void ReadsTheDeviceInfo()
        {
            // code holds non-ASCII text, which the interface stores as Shift_JIS bytes, so the
            // assertion below checks that it comes back as the same string.
            File.WriteAllLines(Path.Combine(m_Device, "deviceinfo.txt"), new[] { "dfeID=5", "dfeVerMajor=1", "dfeVerMinor=6",
                "dfeVerInternal=6", "dfeVerPatch=3", "iotSerialNum=345678", "fontNum=2", "serverType=1", "countryCode=81",
                "serverConfig=4", "code=識別A1", "serial=DG-9" });
            using (CIMMSDfeAccessWrapper wrapper = Open())
            {
                CIMMSDfeAccess_DeviceInfo info = null;
                Assert.True(wrapper.DfeSetEncoding("jpn"));
                Assert.True(wrapper.GetDeviceInfo(ref info));
                Assert.Equal(new object[] { 5, 1, 6, 6, 3, "345678" },
                    new object[] { info.dfeID, info.dfeVerMajor, info.dfeVerMinor, info.dfeVerInternal, info.dfeVerPatch, info.iotSerialNum });
                CIMMSDfeAccess_DongleInfo dongle = info.dongleInfo;
                Assert.Equal(new object[] { 2, 1, 81, 4, "識別A1", "DG-9" },
                    new object[] { dongle.fontNum, dongle.serverType, dongle.countryCode, dongle.serverConfig, dongle.code, dongle.serial });
            }
        }

        [Fact]
        public void NoDeviceInfoLeavesItNull()
        {
            using (CIMMSDfeAccessWrapper wrapper = Open())
            {
                // Starts non-null so the test proves GetDeviceInfo overwrites it with null when
                // deviceinfo.txt is absent.
                CIMMSDfeAccess_DeviceInfo info = new CIMMSDfeAccess_DeviceInfo();
                Assert.True(wrapper.GetDeviceInfo(ref info));
                Assert.Null(info);
            }
        }

        // Every list folder holds one file named after it, in Japanese, so each call shows which folder
        // it read and that the names come back whole.
        [Theory]
        [InlineData("GetCalibFileList", "calib")]
        [InlineData("GetCalibTargetList", "calibtarget")]
        [InlineData("GetScannerAdjustList", "scanneradjust")]
        [InlineData("GetPCFList_ICC", "pcf_icc")]
        [InlineData("GetPCFList_Mes", "pcf_mes")]
        [InlineData("GetCMYKDLProfileList_ICC", "cmykdl_icc")]
        [InlineData("GetCMYKDLProfileList_DPF", "cmykdl_dpf")]
        [InlineData("GetCMYKDLProfileList_All", "cmykdl_icc,cmykdl_dpf")]
        [InlineData("GetCMYKSourceProfileList_ICC", "cmyksource_icc")]
        [InlineData("GetCMYKSourceProfileList_Mes", "cmyksource_mes")]
        public void EachListReadsItsKind(string call, string kinds)
        {
            foreach (string kind in ListKinds)
            {
                // Each folder gets one empty file, for example "calib_標準.dat" in calib.
                File.WriteAllText(Path.Combine(Directory.CreateDirectory(Path.Combine(m_Device, kind)).FullName, kind + "_標準.dat"), "");
            }
            using (CIMMSDfeAccessWrapper wrapper = Open())
            {
                // Holds the out parameter; Invoke writes the list back into args[0].
                object[] args = { null };
                Assert.True((bool)typeof(CIMMSDfeAccessWrapper).GetMethod(call).Invoke(wrapper, args));
                // For the All case, ICC names must come before DPF names, the folder order the
                // interface reads for kind 0.
                Assert.Equal(kinds.Split(',').Select(kind => kind + "_標準.dat"), (string[])args[0]);
            }
        }

        [Fact]
        public void FinalizeEndsTheSession()
        {
            using (CIMMSDfeAccessWrapper wrapper = Open())
            {
                Assert.True(wrapper.SetCancelStatus());
                Assert.True(wrapper.DfeFinalize());
                // DfeFinalize has cleared the session, so this fails and sets
                // ERROR_NOT_INITIALIZED.
                Assert.False(wrapper.SetCancelStatus());
                Assert.Equal(CIMMSDfeAccessInterface.ERROR_NOT_INITIALIZED, wrapper.getErrorNumber());
            }
        }

        [Fact]
        public void CallsBeforeASessionFail()
        {
            // A non-empty value naming a missing folder, so DfeInitialize fails with
            // ERROR_NO_DEVICE rather than ERROR_NO_SETTING.
            Environment.SetEnvironmentVariable("CIMMS_DFE_DIR", Path.Combine(m_Device, "missing"));
            using (CIMMSDfeAccessWrapper wrapper = new CIMMSDfeAccessWrapper())
            {
                Assert.False(wrapper.DfeInitialize());
                Assert.Equal(CIMMSDfeAccessInterface.ERROR_NO_DEVICE, wrapper.getErrorNumber());
                String[] list;
                // With no session the list stays null and ERROR_NOT_INITIALIZED replaces
                // ERROR_NO_DEVICE.
                Assert.False(wrapper.GetCalibFileList(out list));
                Assert.Null(list);
                Assert.Equal(CIMMSDfeAccessInterface.ERROR_NOT_INITIALIZED, wrapper.getErrorNumber());
            }
        }

        [Fact]
        public void MissingListFailsAndItsNumberOutlivesLaterSuccess()
        {
            // Only the ICC folder exists, so the All call fails on cmykdl_dpf with ERROR_NO_LIST
            // and yields no list.
            Directory.CreateDirectory(Path.Combine(m_Device, "cmykdl_icc"));
            using (CIMMSDfeAccessWrapper wrapper = Open())
            {
                String[] list;
                Assert.False(wrapper.GetCMYKDLProfileList_All(out list));
                Assert.Null(list);
                Assert.Equal(CIMMSDfeAccessInterface.ERROR_NO_LIST, wrapper.getErrorNumber());
                // The ICC folder exists but is empty, so this succeeds with an empty list while
                // ERROR_NO_LIST stays set.
                Assert.True(wrapper.GetCMYKDLProfileList_ICC(out list));
                Assert.Empty(list);
                Assert.Equal(CIMMSDfeAccessInterface.ERROR_NO_LIST, wrapper.getErrorNumber());
            }
        }
    }
}
