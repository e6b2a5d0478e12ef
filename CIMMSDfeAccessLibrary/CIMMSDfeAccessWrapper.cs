/*
 * Wraps one CIMMSDfeAccessInterface object and forwards each device request to it, turning its raw
 * results into .NET values: byte buffers become strings through a Shift_JIS encoding, and device
 * info is copied into a CIMMSDfeAccess_DeviceInfo. Every list method works in two steps: it asks
 * the inner object to fetch one kind of list, and only if that succeeds does it read the fetched
 * names back through GetFileList. On any failure the inner object's error number is copied into
 * m_ErrorNumber, which getErrorNumber exposes. After Dispose the inner object is released and the
 * field is null, so the wrapper must not be used again.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;

namespace CIMMSDfeAccessLibrary
{
    /// <summary>
    /// CIMMSDfeAccessWrapperクラス
    /// </summary>
    public partial class CIMMSDfeAccessWrapper : IDisposable
    {
        //private存在位置-------------------------------
        private System.Text.Encoding m_ToEncode;
        /// <summary>
        /// Owned by this wrapper: created in the constructor, disposed and set to null in
        /// Dispose(bool), and used by every other public method.
        /// </summary>
        private CIMMSDfeAccessInterface m_DfeAccess;
        /// <summary>
        /// Written only when a forwarded call fails, so it keeps the code of the latest failure
        /// even after later calls succeed.
        /// </summary>
        private uint m_ErrorNumber;
        //----------------------------------------------

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CIMMSDfeAccessWrapper()
        {
            // Every byte-to-string conversion in this class uses this encoding; on .NET Core and
            // later the shift_jis code page exists only after a CodePagesEncodingProvider is
            // registered, otherwise GetEncoding throws here.
            m_ToEncode = System.Text.Encoding.GetEncoding("shift_jis");
            m_DfeAccess = new CIMMSDfeAccessInterface();
            // Zero means no failure has been recorded yet on this wrapper.
            m_ErrorNumber = 0u;
        }

        /// <summary>
        /// 最新の関数呼び出しで発生したエラー番号を取得する。
        /// </summary>
        /// <returns>エラー番号</returns>
        public uint getErrorNumber()
        {
            // Because successful calls never reset the field, check each call's bool result first
            // and read this only after a false.
            return m_ErrorNumber;
        }

        /// <summary>
        /// デバイスに対する情報取得サービスの初期化を行う。
        /// </summary>
        /// <returns>true:成功 / false:失敗</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool DfeInitialize()
        {
            bool success = m_DfeAccess.DfeInitialize();

            // Only a failure copies the error number from the inner object; a success leaves the
            // previous value in place.
            if (!success)
            {
                m_ErrorNumber = m_DfeAccess.getErrorNumber();
            }

            return success;
        }

        /// <summary>
        /// デバイスとの通信を終了する。
        /// </summary>
        /// <returns>true:成功 / false:失敗</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool DfeFinalize()
        {
            // Same forward-and-record pattern as DfeInitialize, ending the session on the inner
            // object.
            bool success = m_DfeAccess.DfeFinalize();

            if (!success)
            {
                m_ErrorNumber = m_DfeAccess.getErrorNumber();
            }

            return success;
        }

        /// <summary>
        /// 取得する文字列のロケールを設定する。
        /// </summary>
        /// <param name="locale">ロケール("jpn"等)</param>
        /// <returns>true:成功 / false:失敗</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool DfeSetEncoding(string locale)
        {
            // The locale string is passed through unchanged; this wrapper still decodes all
            // returned text with its own fixed Shift_JIS encoding.
            bool success = m_DfeAccess.DfeSetEncoding(locale);

            if (!success)
            {
                m_ErrorNumber = m_DfeAccess.getErrorNumber();
            }

            return success;
        }

        /// <summary>
        /// デバイス情報取得
        /// </summary>
        /// <param name="deviceInfo">デバイス情報(デバイスが情報を返さない場合はnull)</param>
        /// <returns>true:成功 / false:失敗</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool GetDeviceInfo(ref CIMMSDfeAccess_DeviceInfo deviceInfo)
        {
            // The inner call fills a nested DeviceInfo holding raw byte buffers, which are copied
            // field by field into the caller's type below.
            CIMMSDfeAccessInterface.DeviceInfo info;
            bool success = m_DfeAccess.GetDeviceInfo(out info);

            // On failure deviceInfo is not assigned, so a ref argument keeps whatever value the
            // caller passed in.
            if (!success)
            {
                m_ErrorNumber = m_DfeAccess.getErrorNumber();
            }
            else if (info == null)
            {
                // Success with no data from the device is reported as true with a null result, so
                // callers must check for null even when the call succeeds.
                deviceInfo = null;
            }
            else
            {
                // A new object is made on every successful read; the caller's previous instance is
                // replaced, not updated.
                deviceInfo = new CIMMSDfeAccess_DeviceInfo();
                deviceInfo.dfeID = info.dfeID;
                deviceInfo.dfeVerMajor = info.dfeVerMajor;
                deviceInfo.dfeVerMinor = info.dfeVerMinor;
                deviceInfo.dfeVerInternal = info.dfeVerInternal;
                deviceInfo.dfeVerPatch = info.dfeVerPatch;
                // Encoding.GetString decodes the whole buffer, so any padding bytes in it, such as
                // trailing zeros, stay in the resulting string.
                deviceInfo.iotSerialNum = m_ToEncode.GetString(info.iotSerialNum);
                // Numeric dongle fields are copied as they are; only code and serial go through
                // text decoding.
                deviceInfo.dongleInfo.fontNum = info.fontNum;
                deviceInfo.dongleInfo.serverType = info.serverType;
                deviceInfo.dongleInfo.countryCode = info.countryCode;
                deviceInfo.dongleInfo.serverConfig = info.serverConfig;
                deviceInfo.dongleInfo.code = m_ToEncode.GetString(info.code);
                deviceInfo.dongleInfo.serial = m_ToEncode.GetString(info.serial);
            }

            return success;
        }

        /// <summary>
        /// 校正ファイル名リスト取得
        /// </summary>
        /// <param name="calibFileList"></param>
        /// <returns>true:成功 / false:失敗</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool GetCalibFileList(out String[] calibFileList)
        {
            // Step one asks the inner object to fetch the calibration file list; the names are
            // read in step two by GetFileList.
            bool success = m_DfeAccess.GetCalibFileList();

            if (!success)
            {
                // An out parameter must be assigned on every path, so failure yields null rather
                // than an empty array.
                calibFileList = null;
                m_ErrorNumber = m_DfeAccess.getErrorNumber();
            }
            else
            {
                GetFileList(out calibFileList);
            }

            return success;
        }

        /// <summary>
        /// CMYK_DLプロファイルファイル名リスト取得(ICC)
        /// </summary>
        /// <param name="profileList"></param>
        /// <returns>true:成功 / false:失敗</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool GetCMYKDLProfileList_ICC(out String[] profileList)
        {
            // The three CMYK_DL methods differ only in the selector passed here: 1 for this one, 2
            // for the DPF one and 0 for the All one.
            bool success = m_DfeAccess.GetCMYKDLProfileList(1);

            if (!success)
            {
                profileList = null;
                m_ErrorNumber = m_DfeAccess.getErrorNumber();
            }
            else
            {
                GetFileList(out profileList);
            }

            return success;
        }

        /// <summary>
        /// CMYK_DLプロファイルファイル名リスト取得(DPF)
        /// </summary>
        /// <param name="profileList"></param>
        /// <returns>true:成功 / false:失敗</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool GetCMYKDLProfileList_DPF(out String[] profileList)
        {
            bool success = m_DfeAccess.GetCMYKDLProfileList(2);

            if (!success)
            {
                profileList = null;
                m_ErrorNumber = m_DfeAccess.getErrorNumber();
            }
            else
            {
                GetFileList(out profileList);
            }

            return success;
        }

        /// <summary>
        /// CMYK_DLプロファイルファイル名リスト取得(All)
        /// </summary>
        /// <param name="profileList"></param>
        /// <returns>true:成功 / false:失敗</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool GetCMYKDLProfileList_All(out String[] profileList)
        {
            bool success = m_DfeAccess.GetCMYKDLProfileList(0);

            if (!success)
            {
                profileList = null;
                m_ErrorNumber = m_DfeAccess.getErrorNumber();
            }
            else
            {
                GetFileList(out profileList);
            }

            return success;
        }

        /// <summary>
        /// CMYKプロファイル(Source)リスト取得(ICC)
        /// </summary>
        /// <param name="profileList"></param>
        /// <returns>true:成功 / false:失敗</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool GetCMYKSourceProfileList_ICC(out String[] profileList)
        {
            // The Source pair differs only in this flag: true for the ICC method, false for the
            // Mes method.
            bool success = m_DfeAccess.GetCMYKSourceProfileList(true);

            if (!success)
            {
                profileList = null;
                m_ErrorNumber = m_DfeAccess.getErrorNumber();
            }
            else
            {
                GetFileList(out profileList);
            }

            return success;
        }

        /// <summary>
        /// CMYKプロファイル(Source)リスト取得(Mes)
        /// </summary>
        /// <param name="profileList"></param>
        /// <returns>true:成功 / false:失敗</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool GetCMYKSourceProfileList_Mes(out String[] profileList)
        {
            bool success = m_DfeAccess.GetCMYKSourceProfileList(false);

            if (!success)
            {
                profileList = null;
                m_ErrorNumber = m_DfeAccess.getErrorNumber();
            }
            else
            {
                GetFileList(out profileList);
            }

            return success;
        }

        /// <summary>
        /// 校正ターゲットリスト取得
        /// </summary>
        /// <param name="targetList"></param>
        /// <returns>true:成功 / false:失敗</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool GetCalibTargetList(out String[] targetList)
        {
            // Same fetch-then-read pattern as GetCalibFileList, for calibration targets.
            bool success = m_DfeAccess.GetCalibTargetList();

            if (!success)
            {
                targetList = null;
                m_ErrorNumber = m_DfeAccess.getErrorNumber();
            }
            else
            {
                GetFileList(out targetList);
            }

            return success;
        }

        /// <summary>
        /// PCFリスト取得(ICC)
        /// </summary>
        /// <param name="pcfList"></param>
        /// <returns>true:成功 / false:失敗</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool GetPCFList_ICC(out String[] pcfList)
        {
            // Like the Source profile pair, true selects the ICC variant and false, in
            // GetPCFList_Mes, the Mes variant.
            bool success = m_DfeAccess.GetPCFList(true);

            if (!success)
            {
                pcfList = null;
                m_ErrorNumber = m_DfeAccess.getErrorNumber();
            }
            else
            {
                GetFileList(out pcfList);
            }

            return success;
        }

        /// <summary>
        /// PCFリスト取得(Mes)
        /// </summary>
        /// <param name="pcfList"></param>
        /// <returns>true:成功 / false:失敗</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool GetPCFList_Mes(out String[] pcfList)
        {
            bool success = m_DfeAccess.GetPCFList(false);

            if (!success)
            {
                pcfList = null;
                m_ErrorNumber = m_DfeAccess.getErrorNumber();
            }
            else
            {
                GetFileList(out pcfList);
            }

            return success;
        }

        /// <summary>
        /// スキャナー補正ファイル名リスト取得
        /// </summary>
        /// <param name="fileList"></param>
        /// <returns>true:成功 / false:失敗</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool GetScannerAdjustList(out String[] fileList)
        {
            // Same fetch-then-read pattern as the other list methods, for scanner adjustment
            // files.
            bool success = m_DfeAccess.GetScannerAdjustList();

            if (!success)
            {
                fileList = null;
                m_ErrorNumber = m_DfeAccess.getErrorNumber();
            }
            else
            {
                GetFileList(out fileList);
            }

            return success;
        }

        /// <summary>
        /// 取り消し状態にする
        /// </summary>
        /// <returns>true:成功 / false:失敗</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool SetCancelStatus()
        {
            // Nothing is returned besides success, and a failure is recorded like every other
            // call.
            bool success = m_DfeAccess.SetCancelStatus();

            if (!success)
            {
                m_ErrorNumber = m_DfeAccess.getErrorNumber();
            }

            return success;
        }

        /// <summary>
        /// 直前の取得処理で得たファイル名リストを読み出す
        /// </summary>
        /// <param name="fileList"></param>
        private void GetFileList(out String[] fileList)
        {
            // Reads whatever list the last successful fetch left in the inner object, so it is
            // called only right after one; ConvertAll decodes each byte array in order, keeping
            // the count, and an empty list gives an empty array.
            fileList = Array.ConvertAll(m_DfeAccess.GetFileList(), m_ToEncode.GetString);
        }

        /// <summary>
        /// 対となるDispose処理
        /// </summary>
        public void Dispose()
        {
            //Call the dispose function by setting the disposing flag to "true" 
            Dispose(true);

            //Tell the garbage collector not to call the finalize function
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Dispose処理(m_DfeAccessを解放する)
        /// </summary>
        /// <param name="disposing">true:Dispose()からの呼び出し</param>
        protected virtual void Dispose(bool disposing)
        {
            // The null check makes a second Dispose do nothing, because the first one clears the
            // field.
            if (disposing && m_DfeAccess != null)
            {
                m_DfeAccess.Dispose();
                // Clearing the reference is what keeps repeated Dispose calls from disposing the
                // inner object twice.
                m_DfeAccess = null;
            }
        }
    }
}
