/*
 * Runs one session against the DFE through the wrapper: initialize, set the "jpn" encoding, read
 * and print the device info, print ten file lists, then SetCancelStatus and DfeFinalize. Check
 * prints a failed call's name with the wrapper's error number and passes the result on, so a
 * failure is reported but later calls still run. Print adapts each list method through the
 * ListCall delegate and prints its names only when the call succeeds. The using block disposes the
 * wrapper even if finalizing fails.
 */
using System;
using CIMMSDfeAccessLibrary;

namespace CIMMSDfeAccessExample
{
    /// <summary>
    /// CIMMSDfeAccessWrapperの使用例: デバイス情報と各リストを表示する
    /// </summary>
    public class Program
    {
        /// <summary>
        /// Matches the wrapper's list methods, bool (out String[]), so the method groups given to
        /// Print convert to it.
        /// </summary>
        private delegate bool ListCall(out String[] list);

        public static void Main()
        {
            // UTF-8 without a byte order mark, so non-ASCII names such as Japanese file names
            // print as UTF-8.
            Console.OutputEncoding = new System.Text.UTF8Encoding(false);
            using (CIMMSDfeAccessWrapper wrapper = new CIMMSDfeAccessWrapper())
            {
                Check(wrapper, "DfeInitialize", wrapper.DfeInitialize());
                Check(wrapper, "DfeSetEncoding", wrapper.DfeSetEncoding("jpn"));

                // Passed by ref; success can still leave it null, as the tests show when the
                // device has no deviceinfo.txt.
                CIMMSDfeAccess_DeviceInfo info = null;
                if (Check(wrapper, "GetDeviceInfo", wrapper.GetDeviceInfo(ref info)))
                {
                    if (info == null)
                    {
                        Console.WriteLine("GetDeviceInfo: the device reports no info");
                    }
                    else
                    {
                        Console.WriteLine("dfeID={0} version={1}.{2}.{3}.{4} iotSerialNum={5}", info.dfeID,
                            info.dfeVerMajor, info.dfeVerMinor, info.dfeVerInternal, info.dfeVerPatch, info.iotSerialNum);
                        Console.WriteLine("dongle: fontNum={0} serverType={1} countryCode={2} serverConfig={3} code={4} serial={5}",
                            info.dongleInfo.fontNum, info.dongleInfo.serverType, info.dongleInfo.countryCode,
                            info.dongleInfo.serverConfig, info.dongleInfo.code, info.dongleInfo.serial);
                    }
                }

                Print(wrapper, "GetCalibFileList", wrapper.GetCalibFileList);
                Print(wrapper, "GetCalibTargetList", wrapper.GetCalibTargetList);
                Print(wrapper, "GetScannerAdjustList", wrapper.GetScannerAdjustList);
                Print(wrapper, "GetPCFList_ICC", wrapper.GetPCFList_ICC);
                Print(wrapper, "GetPCFList_Mes", wrapper.GetPCFList_Mes);
                Print(wrapper, "GetCMYKDLProfileList_ICC", wrapper.GetCMYKDLProfileList_ICC);
                Print(wrapper, "GetCMYKDLProfileList_DPF", wrapper.GetCMYKDLProfileList_DPF);
                Print(wrapper, "GetCMYKDLProfileList_All", wrapper.GetCMYKDLProfileList_All);
                Print(wrapper, "GetCMYKSourceProfileList_ICC", wrapper.GetCMYKSourceProfileList_ICC);
                Print(wrapper, "GetCMYKSourceProfileList_Mes", wrapper.GetCMYKSourceProfileList_Mes);

                // Comes before DfeFinalize because once the session ends these calls fail with
                // ERROR_NOT_INITIALIZED.
                Check(wrapper, "SetCancelStatus", wrapper.SetCancelStatus());
                Check(wrapper, "DfeFinalize", wrapper.DfeFinalize());
            }
        }

        private static bool Check(CIMMSDfeAccessWrapper wrapper, string call, bool success)
        {
            if (!success)
            {
                // Read at once: the error number stays set until the next failure replaces it,
                // even across later successes.
                Console.WriteLine("{0}: failed, error number {1}", call, wrapper.getErrorNumber());
            }
            return success;
        }

        private static void Print(CIMMSDfeAccessWrapper wrapper, string call, ListCall list)
        {
            String[] names;
            // names is used only on success; on failure it is null, and String.Join would throw
            // ArgumentNullException on it. An empty list prints just the call name.
            if (Check(wrapper, call, list(out names)))
            {
                Console.WriteLine("{0}: {1}", call, String.Join(", ", names));
            }
        }
    }
}
