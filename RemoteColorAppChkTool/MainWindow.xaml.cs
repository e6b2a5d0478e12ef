/*
 * Reads version information from the print server's device through CIMMSDfeAccessWrapper, checks
 * it against the minimum versions in VerInfoFileName.dat, and shows either an encoded ID or one of
 * several error messages. The constructor first calls dfe_check to tell which system library
 * directory exists. It then runs DfeEncode, which initialises the wrapper, fetches device info,
 * loads the shared static dfe_ver table through read_version_file and ReadFileGetVersionInfo, and
 * applies the version rules for that directory type. The int code that results is passed to
 * DisplayControl, which switches the visible layout and message text. The save, PDF and exit
 * buttons act only on what that first pass left on screen.
 */
using System.Windows;
using System.Windows.Media;

using CIMMSDfeAccessLibrary;
using EncodecToolkit;
using RemoteColorAppChkTool.Code_MessageDialog;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Security.Principal;
using System.Threading;
using System.Collections;

namespace RemoteColorAppChkTool
{
    public partial class MainWindow : Window
    {
        /// <summary>
        /// The three directory paths are only tested for existence, never read. dfe_check tries
        /// them in the order PPSP, GSVR, dummy, and the first one found decides the type.
        /// </summary>
        static public readonly string PPSP_SystemLib = @"D:\opt\PrtSrv\system\lib";
        /// <summary>
        /// DfeEncode also probes this directory after a failed DfeInitialize, to choose between the
        /// version-error and the not-connected message.
        /// </summary>
        static public readonly string GSVR_SystemLib = @"D:\TalviTec\Print Server PX\bin";
        /// <summary>
        /// This path is probed last. A type found through it follows the same version rules as PPSP
        /// in DfeEncode.
        /// </summary>
        static public readonly string Dummy_SystemLib = @"D:\dummy\PrtSrv\system\lib";

        /// <summary>
        /// ver_num and dfe_ver are static, so every window shares them. dfe_ver holds the minimum
        /// versions loaded from VerInfoFileName.dat.
        /// </summary>
        static public int ver_num = 0;
        /// <summary>
        /// Entries are overwritten field by field as lines of the version file are parsed. An entry
        /// whose key is absent from the file keeps the value it already held, and that value then
        /// drives the comparison in DfeEncode.
        /// </summary>
        static public DFE_VERSION dfe_ver = new DFE_VERSION();
        //バージョン情報

        public MainWindow()
        {
            // Must run before any named control is touched, because VersionInfoLabel and every
            // control DisplayControl changes are created here.
            InitializeComponent();

            Assembly asm = Assembly.GetExecutingAssembly();
            Version ver = asm.GetName().Version;
            this.VersionInfoLabel.Content = "ver. " + ver.Major + "." + ver.Minor + "." + ver.Build +"." + ver.Revision;

            // dfe_check decides which system library is present. A result of 255 skips DfeEncode
            // entirely and shows the unsupported-server message.
            int ans = dfe_check();
            // When no known directory exists, or the wrapper DLL is not beside the executable, the
            // device is never opened.
            if (ans == (int)CHECK_DFE_TYPE.OTHER_ERR)
            {//DFE接続失敗、含むPPS-P, GSVR
                // This shares the "not available on your print server" message with every version
                // failure.
                DisplayControl((int)ERROR_CODE.ERROR_GET_VERSION);
                return;
            }
            // Any exception from DfeEncode, including a missing or malformed version file, is
            // shown as ERROR_GET_VERSION. The window still opens.
            try
            {
                // ans is passed on as the type, so the PPSP, GSVR and dummy branches inside
                // DfeEncode depend on the value dfe_check returned here.
                int type = DfeEncode(ans);
                //エンコードの成功可否を確認し、Defaultメッセージを表示。
                if (type == (int)ERROR_CODE.ERROR_NONE)
                {
                    // On success EncodeTextBox has already been filled by DfeEncode, and this call
                    // only makes it and the save controls visible.
                    DisplayControl((int)ERROR_CODE.ERROR_NONE);
                }
                else if (type == (int)ERROR_CODE.USB_NOT_CONNECTED)
                {
                    // This covers a failed locale or device-info call, a null device, an unknown
                    // dfeID, and an unexpected type value.
                    DisplayControl((int)ERROR_CODE.USB_NOT_CONNECTED);
                }
                else if (type == (int)ERROR_CODE.SERIAL_NUMBER_NONE)
                {
                    // This is reached only when the device answered but reported an empty serial
                    // number.
                    DisplayControl((int)ERROR_CODE.SERIAL_NUMBER_NONE);
                }
                else
                {
                    // Any other code DfeEncode might return is treated as a version failure.
                    DisplayControl((int)ERROR_CODE.ERROR_GET_VERSION);
                }
            }
            catch
            {
                // The window stays usable. Only the exit button, and any control XAML leaves
                // visible, remain for the user.
                DisplayControl((int)ERROR_CODE.ERROR_GET_VERSION);
            }
        }
        //ウィンドウ表示時処理
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // The button colours are set on Loaded, not in XAML.
            PdfFileButton.Background = Brushes.LightBlue;
            // The Save button is coloured even when DisplayControl has hidden it, so it looks the
            // same if it is shown later.
            SaveButton.Background = Brushes.LightBlue;
            // Only the Exit button stays visible in every layout that DisplayControl sets.
            ExitButton.Background = Brushes.LightBlue;
        }
        //DFEからエンコード処理
        private int DfeEncode(int dfe_type)
        {
            // The wrapper and inParam are local to each call, so a fresh device session is created
            // every time this method runs.
            EncodecInputInfo inParam = new EncodecInputInfo();
            CIMMSDfeAccessWrapper wrapper = new CIMMSDfeAccessWrapper();
            CIMMSDfeAccess_DeviceInfo deviceInfo = null;

            //DFE初期化
            if (!wrapper.DfeInitialize())
            {
                //SIPシステムライブラリ有
                if (Directory.Exists(PPSP_SystemLib))
                {
                    // If DfeInitialize fails and neither directory exists, none of the returns
                    // here fire and execution continues to DfeSetEncoding.
                    return (int)ERROR_CODE.ERROR_GET_VERSION;
                }
                //SIPシステムライブラリは無いが、GSVRシステムライブラリが有
                else if(Directory.Exists(GSVR_SystemLib))
                {
                    // The GSVR directory is checked only when the PPSP directory is absent,
                    // matching the order used in dfe_check.
                    return (int)ERROR_CODE.USB_NOT_CONNECTED;
                }
            }
            //ロケール指定
            if (!wrapper.DfeSetEncoding("jpn"))
            {
                // The locale string "jpn" is passed unchanged to the wrapper. A false result means
                // the device session cannot be used.
                return (int)ERROR_CODE.USB_NOT_CONNECTED;
            }
            //デバイス情報取得
            if (!wrapper.GetDeviceInfo(ref deviceInfo))
            {
                // deviceInfo is filled through the ref argument. It starts as null so the next
                // check can detect a call that returned true without setting it.
                return (int)ERROR_CODE.USB_NOT_CONNECTED;
            }
            //ポインタが無い=初期化失敗 USB抜け状態
            if (deviceInfo == null)
            {
                // A true return from GetDeviceInfo does not by itself prove that device data
                // exists, which is why this null check follows.
                return (int)ERROR_CODE.USB_NOT_CONNECTED;
            }
            //ポインタはあるが、シリアルナンバーチェックに失敗する場合(MyOffice対応)
            if (deviceInfo.iotSerialNum == "")
            {
                // The comparison is with the empty string only, so a serial made of spaces passes
                // this check.
                return (int)ERROR_CODE.SERIAL_NUMBER_NONE;
            }
            //バージョン情報を読み込む。
            if (!read_version_file())
            {
                // The version file is read only after the device has answered. If the file is
                // missing, the StreamReader exception passes up to the constructor's catch instead
                // of returning here.
                return (int)ERROR_CODE.ERROR_GET_VERSION;
            }

            //入力情報をセット
            inParam.fontNum = deviceInfo.dongleInfo.fontNum;
            // inParam is filled before the version check. It is handed to the encoder only if that
            // check passes, so a reject leaves it unused.
            inParam.serverType = deviceInfo.dongleInfo.serverType;
            inParam.countryCode = deviceInfo.dongleInfo.countryCode;
            inParam.serverConfig = deviceInfo.dongleInfo.serverConfig;
            inParam.inside_info = deviceInfo.dongleInfo.code;
            inParam.dongle_serial = deviceInfo.dongleInfo.serial;
            inParam.model_code = deviceInfo.dfeID;
            // machine_num is the serial already known to be non-empty from the check above.
            inParam.machine_num = deviceInfo.iotSerialNum;

            //バージョン判別
            switch (dfe_type)
            {
                // PPS-P   1
                // MyOffice 254
                case (int)CHECK_DFE_TYPE.PPSP:
                // Both type values share one rule set, so a dummy library directory is checked
                // exactly like PPSP.
                case (int)CHECK_DFE_TYPE.DUMMY_SYSTEM_LIB:
                    // The device's own dfeID chooses which dfe_ver entry is the minimum. The type
                    // from dfe_check only chooses between this switch and the GSVR one.
                    switch (deviceInfo.dfeID)
                    {
                        case DFE_ID_CODE.CIMMS_DEVICEINFO_DFE_PPSP_PHIN:   //PHIN DFE
                            if (deviceInfo.dfeVerMajor >= (dfe_ver.phin.MAJOR_VERSION + 1))
                            {
                            }
                            else
                                if (deviceInfo.dfeVerMajor == dfe_ver.phin.MAJOR_VERSION && deviceInfo.dfeVerMinor >= (dfe_ver.phin.MINOR_VERSION + 1))
                                {
                                }
                                else
                                    if (deviceInfo.dfeVerMajor == dfe_ver.phin.MAJOR_VERSION && deviceInfo.dfeVerMinor == dfe_ver.phin.MINOR_VERSION && deviceInfo.dfeVerInternal >= (dfe_ver.phin.INTERNAL_VERSION + 1))
                                    {
                                    }
                                    else
                                        if (deviceInfo.dfeVerMajor == dfe_ver.phin.MAJOR_VERSION && deviceInfo.dfeVerMinor == dfe_ver.phin.MINOR_VERSION && deviceInfo.dfeVerInternal == dfe_ver.phin.INTERNAL_VERSION && deviceInfo.dfeVerPatch >= dfe_ver.phin.PATCH_VERSION)
                                        {
                                        }
                                        else
                                        {
                                            // A device older than the phin minimum gets the
                                            // unsupported message, and no ID is produced.
                                            return (int)ERROR_CODE.ERROR_GET_VERSION;
                                        }
                            // A passing device leaves the inner switch here and then the outer
                            // one, which leads to encoding.
                            break;
                        case DFE_ID_CODE.CIMMS_DEVICEINFO_DFE_PPSP_MATT:   //Matt DFE
                            // This uses the same four-step at-least test as phin, against the matt
                            // entry loaded from key 005-1.
                            if (deviceInfo.dfeVerMajor >= (dfe_ver.matt.MAJOR_VERSION + 1))
                            {
                            }
                            else
                                if (deviceInfo.dfeVerMajor == dfe_ver.matt.MAJOR_VERSION && deviceInfo.dfeVerMinor >= (dfe_ver.matt.MINOR_VERSION + 1))
                                {
                                }
                                else
                                    if (deviceInfo.dfeVerMajor == dfe_ver.matt.MAJOR_VERSION && deviceInfo.dfeVerMinor == dfe_ver.matt.MINOR_VERSION && deviceInfo.dfeVerInternal >= (dfe_ver.matt.INTERNAL_VERSION + 1))
                                    {
                                    }
                                    else
                                        if (deviceInfo.dfeVerMajor == dfe_ver.matt.MAJOR_VERSION && deviceInfo.dfeVerMinor == dfe_ver.matt.MINOR_VERSION && deviceInfo.dfeVerInternal == dfe_ver.matt.INTERNAL_VERSION && deviceInfo.dfeVerPatch >= dfe_ver.matt.PATCH_VERSION)
                                        {
                                        }
                                        else
                                        {
                                            // A device below the matt minimum is rejected before
                                            // encoding.
                                            return (int)ERROR_CODE.ERROR_GET_VERSION;
                                        }
                            break;
                        case DFE_ID_CODE.CIMMS_DEVICEINFO_DFE_PPSP_CHAMONIX2:  //chamonix2 DFE
                            // This uses the same at-least test, against the chamonix2 entry from
                            // key 012-1.
                            if (deviceInfo.dfeVerMajor >= (dfe_ver.chamonix2.MAJOR_VERSION + 1))
                            {
                            }
                            else
                                if (deviceInfo.dfeVerMajor == dfe_ver.chamonix2.MAJOR_VERSION && deviceInfo.dfeVerMinor >= (dfe_ver.chamonix2.MINOR_VERSION + 1))
                                {
                                }
                                else
                                    if (deviceInfo.dfeVerMajor == dfe_ver.chamonix2.MAJOR_VERSION && deviceInfo.dfeVerMinor == dfe_ver.chamonix2.MINOR_VERSION && deviceInfo.dfeVerInternal >= (dfe_ver.chamonix2.INTERNAL_VERSION + 1))
                                    {
                                    }
                                    else
                                        if (deviceInfo.dfeVerMajor == dfe_ver.chamonix2.MAJOR_VERSION && deviceInfo.dfeVerMinor == dfe_ver.chamonix2.MINOR_VERSION && deviceInfo.dfeVerInternal == dfe_ver.chamonix2.INTERNAL_VERSION && deviceInfo.dfeVerPatch >= dfe_ver.chamonix2.PATCH_VERSION)
                                        {
                                        }
                                        else
                                        {
                                            // A device below the chamonix2 minimum is rejected.
                                            return (int)ERROR_CODE.ERROR_GET_VERSION;
                                        }
                            break;
                        case DFE_ID_CODE.CIMMS_DEVICEINFO_DFE_PPSP_IOLAUS_P:  //Iolaus_P DFE
                            // This uses the same at-least test, against the iolaus_P entry from
                            // key 013-1.
                            if (deviceInfo.dfeVerMajor >= (dfe_ver.iolaus_P.MAJOR_VERSION + 1))
                            {
                            }
                            else
                                if (deviceInfo.dfeVerMajor == dfe_ver.iolaus_P.MAJOR_VERSION && deviceInfo.dfeVerMinor >= (dfe_ver.iolaus_P.MINOR_VERSION + 1))
                                {
                                }
                                else
                                    if (deviceInfo.dfeVerMajor == dfe_ver.iolaus_P.MAJOR_VERSION && deviceInfo.dfeVerMinor == dfe_ver.iolaus_P.MINOR_VERSION && deviceInfo.dfeVerInternal >= (dfe_ver.iolaus_P.INTERNAL_VERSION + 1))
                                    {
                                    }
                                    else
                                        if (deviceInfo.dfeVerMajor == dfe_ver.iolaus_P.MAJOR_VERSION && deviceInfo.dfeVerMinor == dfe_ver.iolaus_P.MINOR_VERSION && deviceInfo.dfeVerInternal == dfe_ver.iolaus_P.INTERNAL_VERSION && deviceInfo.dfeVerPatch >= dfe_ver.iolaus_P.PATCH_VERSION)
                                        {
                                        }
                                        else
                                        {
                                            // A device below the iolaus_P minimum is rejected.
                                            return (int)ERROR_CODE.ERROR_GET_VERSION;
                                        }
                            break;
                        case DFE_ID_CODE.CIMMS_DEVICEINFO_DFE_PPSP_DEFENDER:  //defender DFE
                            // This uses the same at-least test, against the defender entry from
                            // key 014-1.
                            if (deviceInfo.dfeVerMajor >= (dfe_ver.defender.MAJOR_VERSION + 1))
                            {
                            }
                            else
                                if (deviceInfo.dfeVerMajor == dfe_ver.defender.MAJOR_VERSION && deviceInfo.dfeVerMinor >= (dfe_ver.defender.MINOR_VERSION + 1))
                                {
                                }
                                else
                                    if (deviceInfo.dfeVerMajor == dfe_ver.defender.MAJOR_VERSION && deviceInfo.dfeVerMinor == dfe_ver.defender.MINOR_VERSION && deviceInfo.dfeVerInternal >= (dfe_ver.defender.INTERNAL_VERSION + 1))
                                    {
                                    }
                                    else
                                        if (deviceInfo.dfeVerMajor == dfe_ver.defender.MAJOR_VERSION && deviceInfo.dfeVerMinor == dfe_ver.defender.MINOR_VERSION && deviceInfo.dfeVerInternal == dfe_ver.defender.INTERNAL_VERSION && deviceInfo.dfeVerPatch >= dfe_ver.defender.PATCH_VERSION)
                                        {
                                        }
                                        else
                                        {
                                            // A device below the defender minimum is rejected.
                                            return (int)ERROR_CODE.ERROR_GET_VERSION;
                                        }
                            break;
                        case DFE_ID_CODE.CIMMS_DEVICEINFO_DFE_PPSP_MATT_ENH:  //matt_enh DFE
                            // This uses the same at-least test, against the matt_enh entry from
                            // key 015-1.
                            if (deviceInfo.dfeVerMajor >= (dfe_ver.matt_enh.MAJOR_VERSION + 1))
                            {
                            }
                            else
                                if (deviceInfo.dfeVerMajor == dfe_ver.matt_enh.MAJOR_VERSION && deviceInfo.dfeVerMinor >= (dfe_ver.matt_enh.MINOR_VERSION + 1))
                                {
                                }
                                else
                                    if (deviceInfo.dfeVerMajor == dfe_ver.matt_enh.MAJOR_VERSION && deviceInfo.dfeVerMinor == dfe_ver.matt_enh.MINOR_VERSION && deviceInfo.dfeVerInternal >= (dfe_ver.matt_enh.INTERNAL_VERSION + 1))
                                    {
                                    }
                                    else
                                        if (deviceInfo.dfeVerMajor == dfe_ver.matt_enh.MAJOR_VERSION && deviceInfo.dfeVerMinor == dfe_ver.matt_enh.MINOR_VERSION && deviceInfo.dfeVerInternal == dfe_ver.matt_enh.INTERNAL_VERSION && deviceInfo.dfeVerPatch >= dfe_ver.matt_enh.PATCH_VERSION)
                                        {
                                        }
                                        else
                                        {
                                            // A device below the matt_enh minimum is rejected.
                                            return (int)ERROR_CODE.ERROR_GET_VERSION;
                                        }
                            break;
                        case DFE_ID_CODE.CIMMS_DEVICEINFO_DFE_PPSP_Greif:  //greif DFE
                            // This uses the same at-least test, against the greif entry from key
                            // 016-1.
                            if (deviceInfo.dfeVerMajor >= (dfe_ver.greif.MAJOR_VERSION + 1))
                            {
                            }
                            else
                                if (deviceInfo.dfeVerMajor == dfe_ver.greif.MAJOR_VERSION && deviceInfo.dfeVerMinor >= (dfe_ver.greif.MINOR_VERSION + 1))
                                {
                                }
                                else
                                    if (deviceInfo.dfeVerMajor == dfe_ver.greif.MAJOR_VERSION && deviceInfo.dfeVerMinor == dfe_ver.greif.MINOR_VERSION && deviceInfo.dfeVerInternal >= (dfe_ver.greif.INTERNAL_VERSION + 1))
                                    {
                                    }
                                    else
                                        if (deviceInfo.dfeVerMajor == dfe_ver.greif.MAJOR_VERSION && deviceInfo.dfeVerMinor == dfe_ver.greif.MINOR_VERSION && deviceInfo.dfeVerInternal == dfe_ver.greif.INTERNAL_VERSION && deviceInfo.dfeVerPatch >= dfe_ver.greif.PATCH_VERSION)
                                        {
                                        }
                                        else
                                        {
                                            // A device below the greif minimum is rejected.
                                            return (int)ERROR_CODE.ERROR_GET_VERSION;
                                        }
                            break;
                        case DFE_ID_CODE.CIMMS_DEVICEINFO_DFE_PPSP_KoOlina:  //koolina DFE
                            // This uses the same at-least test, against the koolina entry from key
                            // 017-1.
                            if (deviceInfo.dfeVerMajor >= (dfe_ver.koolina.MAJOR_VERSION + 1))
                            {
                            }
                            else
                                if (deviceInfo.dfeVerMajor == dfe_ver.koolina.MAJOR_VERSION && deviceInfo.dfeVerMinor >= (dfe_ver.koolina.MINOR_VERSION + 1))
                                {
                                }
                                else
                                    if (deviceInfo.dfeVerMajor == dfe_ver.koolina.MAJOR_VERSION && deviceInfo.dfeVerMinor == dfe_ver.koolina.MINOR_VERSION && deviceInfo.dfeVerInternal >= (dfe_ver.koolina.INTERNAL_VERSION + 1))
                                    {
                                    }
                                    else
                                        if (deviceInfo.dfeVerMajor == dfe_ver.koolina.MAJOR_VERSION && deviceInfo.dfeVerMinor == dfe_ver.koolina.MINOR_VERSION && deviceInfo.dfeVerInternal == dfe_ver.koolina.INTERNAL_VERSION && deviceInfo.dfeVerPatch >= dfe_ver.koolina.PATCH_VERSION)
                                        {
                                        }
                                        else
                                        {
                                            // A device below the koolina minimum is rejected.
                                            return (int)ERROR_CODE.ERROR_GET_VERSION;
                                        }
                            break;
                        // An unknown dfeID is reported as USB_NOT_CONNECTED, not as a version
                        // error, so the user is shown the power or log-off message.
                        default:
                            return (int)ERROR_CODE.USB_NOT_CONNECTED;
                    }
                    // Reached only when a PPSP or dummy device passed its per-ID test.
                    break;
                //GSVR   2　GSVR用バージョンを定義
                case (int)CHECK_DFE_TYPE.GSVR:
                    // The GSVR rules differ from PPSP: major, minor and internal must equal the
                    // file's values exactly, and only patch may be higher.
                    switch (deviceInfo.dfeID)
                    {
                        case DFE_ID_CODE.CIMMS_DEVICEINFO_DFE_GSVR_CHAMONIX:   //Chamonix DFE (Helaine/Chamonix15)
                            if (deviceInfo.dfeVerMajor == dfe_ver.chamonix.MAJOR_VERSION && deviceInfo.dfeVerMinor == dfe_ver.chamonix.MINOR_VERSION
                                && deviceInfo.dfeVerInternal == dfe_ver.chamonix.INTERNAL_VERSION && deviceInfo.dfeVerPatch >= dfe_ver.chamonix.PATCH_VERSION)
                            {
                            }
                            else
                                if (deviceInfo.dfeVerMajor == dfe_ver.chamonix15.MAJOR_VERSION && deviceInfo.dfeVerMinor == dfe_ver.chamonix15.MINOR_VERSION
                                    && deviceInfo.dfeVerInternal == dfe_ver.chamonix15.INTERNAL_VERSION && deviceInfo.dfeVerPatch >= dfe_ver.chamonix15.PATCH_VERSION)
                                {
                                }
                                else
                                {
                                    // A device that fits neither entry is rejected, even if its
                                    // version is higher than both.
                                    return (int)ERROR_CODE.ERROR_GET_VERSION;
                                }
                            break;
                        case DFE_ID_CODE.CIMMS_DEVICEINFO_DFE_GSVR_PROSECCO:   // Niseko DFE
                            // Niseko is always refused, whatever version it reports.
                            return (int)ERROR_CODE.ERROR_GET_VERSION;
                        case DFE_ID_CODE.CIMMS_DEVICEINFO_DFE_GSVR_GUTEN4:    //Guten4 DFE
                            // This needs an exact match on major, minor and internal against the
                            // guten4 entry from key 008-1, with patch at least the listed value.
                            if (deviceInfo.dfeVerMajor == dfe_ver.guten4.MAJOR_VERSION && deviceInfo.dfeVerMinor == dfe_ver.guten4.MINOR_VERSION
                                && deviceInfo.dfeVerInternal == dfe_ver.guten4.INTERNAL_VERSION && deviceInfo.dfeVerPatch >= dfe_ver.guten4.PATCH_VERSION)
                            {
                            }
                            else
                            {
                                // Any guten4 version outside that exact line is rejected.
                                return (int)ERROR_CODE.ERROR_GET_VERSION;
                            }
                            break;
                        case DFE_ID_CODE.CIMMS_DEVICEINFO_DFE_GSVR_GUTEN3:   //Guten3 DFE
                            // This uses the same exact-line rule against the guten3 entry from key
                            // 010-1.
                            if (deviceInfo.dfeVerMajor == dfe_ver.guten3.MAJOR_VERSION && deviceInfo.dfeVerMinor == dfe_ver.guten3.MINOR_VERSION
                                && deviceInfo.dfeVerInternal == dfe_ver.guten3.INTERNAL_VERSION && deviceInfo.dfeVerPatch >= dfe_ver.guten3.PATCH_VERSION)
                            {
                            }
                            else
                            {
                                // Any guten3 version outside that exact line is rejected.
                                return (int)ERROR_CODE.ERROR_GET_VERSION;
                            }
                            break;
                        case DFE_ID_CODE.CIMMS_DEVICEINFO_DFE_GSVR_AUGARTEN:    //Augarten1〜3 DFE (PPS)
                            // Any one of the three augarten entries may match. Each of them
                            // requires an exact major, minor and internal version.
                            if (deviceInfo.dfeVerMajor == dfe_ver.augarten1.MAJOR_VERSION && deviceInfo.dfeVerMinor == dfe_ver.augarten1.MINOR_VERSION
                                && deviceInfo.dfeVerInternal == dfe_ver.augarten1.INTERNAL_VERSION && deviceInfo.dfeVerPatch >= dfe_ver.augarten1.PATCH_VERSION)
                            {
                            }
                            else
                                if (deviceInfo.dfeVerMajor == dfe_ver.augarten2.MAJOR_VERSION && deviceInfo.dfeVerMinor == dfe_ver.augarten2.MINOR_VERSION
                                    && deviceInfo.dfeVerInternal == dfe_ver.augarten2.INTERNAL_VERSION && deviceInfo.dfeVerPatch >= dfe_ver.augarten2.PATCH_VERSION)
                                {
                                }
                                else
                                    if (deviceInfo.dfeVerMajor == dfe_ver.augarten3.MAJOR_VERSION && deviceInfo.dfeVerMinor == dfe_ver.augarten3.MINOR_VERSION
                                        && deviceInfo.dfeVerInternal == dfe_ver.augarten3.INTERNAL_VERSION && deviceInfo.dfeVerPatch >= dfe_ver.augarten3.PATCH_VERSION)
                                    {
                                    }
                                    else
                                    {
                                        // A device that fits none of the three augarten entries is
                                        // rejected.
                                        return (int)ERROR_CODE.ERROR_GET_VERSION;
                                    }
                            // Reached only when one augarten entry matched.
                            break;
                        default:
                            // An unrecognised GSVR dfeID gets the not-connected message, the same
                            // as in the PPSP branch.
                            return (int)ERROR_CODE.USB_NOT_CONNECTED;
                    }
                    // Reached only when a GSVR device passed its per-ID test.
                    break;
                //想定外のDFE種別が来た場合
                default:
                    // Only dfe_type 1, 254 and 2 lead to encoding. Every other value gets the
                    // not-connected message.
                    return (int)ERROR_CODE.USB_NOT_CONNECTED;
            }
            // Reached only after every check has passed. Each reject path returns before this
            // line, so EncodeTextBox keeps its previous text on failure.
            EncodeTextBox.Text = EncodecTool.Encode(inParam);
            // The constructor maps this code to the success layout, which shows EncodeTextBox.
            return (int)ERROR_CODE.ERROR_NONE;
        }
        //機械申請IDをテキストファイルに保存する
        private void SaveButtomClick(object sender, RoutedEventArgs e)
        {
            // The default file name includes the ID itself, for example
            // "RemoteColorManagenentService(ABC123).txt".
            string NEW_FILE_NAME = "RemoteColorManagenentService";//Save先のデフォルトファイル名
            // A Windows Forms dialog is used from this WPF window, so its result is compared with
            // the Forms DialogResult.
            System.Windows.Forms.SaveFileDialog fileDialog = new System.Windows.Forms.SaveFileDialog();
            // The text box content is inserted into the name unchanged. For a box holding ABC123
            // the suggested name ends in "(ABC123).txt".
            fileDialog.FileName = NEW_FILE_NAME + "(" + EncodeTextBox.Text + ").txt";
            // The dialog opens in the executable's directory.
            fileDialog.InitialDirectory = System.Windows.Forms.Application.StartupPath;
            // The filter offers two entries, text files and all files.
            fileDialog.Filter = "TXTファイル(*.txt)|*.txt|すべてのファイル(*.*)|*.*";
            // FilterIndex is 1-based, so 1 selects the first entry, the text filter.
            fileDialog.FilterIndex = 1;
            fileDialog.Title = "保存先のファイルを選択してください";
            // RestoreDirectory resets the process's current directory after the dialog closes, so
            // later relative paths are not affected by where the user browsed.
            fileDialog.RestoreDirectory = true;
            // An existing file is overwritten only after the user confirms in the dialog's own
            // prompt.
            fileDialog.OverwritePrompt = true;
            // The dialog refuses a folder that does not exist before it returns OK.
            fileDialog.CheckPathExists = true;

            // Cancel or closing the dialog writes nothing and shows no message.
            if (fileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // 「保存」ボタンが押された場合
                // The file is overwritten, not appended, and written as UTF-16 with a byte order
                // mark. If the write throws, the stream is still closed and the confirmation is
                // skipped.
                using (System.IO.StreamWriter f = new System.IO.StreamWriter(fileDialog.FileName, false, System.Text.Encoding.Unicode))
                {
                    // Only the ID text is written, with no trailing newline.
                    f.Write(EncodeTextBox.Text);
                }
                // The confirmation is shown only after the using block has closed the file.
                MessageWindow Window = new MessageWindow("保存", "機械申請IDをファイルに保存しました。");
                // Setting Owner ties the message window to this one, so it stays above it while
                // open.
                Window.Owner = System.Windows.Window.GetWindow(this);
                Window.ShowDialog();
            }
        }
        //機械申請IDツール終了
        private void ExitButtonClick(object sender, RoutedEventArgs e)
        {
            // Closes this window. Whatever that does to the process is left to the application's
            // shutdown settings.
            this.Close();
        }
        //--------------------------------
        //GSVR/PPSP判定
        //--------------------------------
        private int dfe_check()
        {
            // BaseDirectory is the executable's folder, where the wrapper DLL is expected to sit.
            string current_dir = AppDomain.CurrentDomain.BaseDirectory;//現アプリケーションのディレクトリを取得
            string final_path;
            // If several library directories exist, this order decides the type: PPSP first, then
            // GSVR, then dummy.
            if (Directory.Exists(PPSP_SystemLib))
            {
                // BaseDirectory normally ends with a separator already, so the path contains a
                // doubled backslash. Windows accepts this.
                final_path = current_dir + @"\CIMMSDfeAccessWrapper.dll";
                // The DLL check uses the same path for every type, so a missing DLL gives
                // OTHER_ERR whichever directory was found.
                if (!System.IO.File.Exists(final_path))
                {
                    // This makes the constructor show the version-error layout without calling
                    // DfeEncode.
                    return (int)CHECK_DFE_TYPE.OTHER_ERR;
                }
                // This value enters the PPSP rule set in DfeEncode.
                return (int)CHECK_DFE_TYPE.PPSP;
            }
            else if (Directory.Exists(GSVR_SystemLib))
            {
                // This is the same executable-folder DLL path as in the PPSP case.
                final_path = current_dir + @"\CIMMSDfeAccessWrapper.dll";
                if (!System.IO.File.Exists(final_path))
                {
                    // A missing DLL is handled the same way as for PPSP.
                    return (int)CHECK_DFE_TYPE.OTHER_ERR;
                }
                // This value enters the GSVR exact-line rule set in DfeEncode.
                return (int)CHECK_DFE_TYPE.GSVR;
            }
            else if (Directory.Exists(Dummy_SystemLib))
            {
                // This is the same DLL path again, checked for the dummy directory.
                final_path = current_dir + @"\CIMMSDfeAccessWrapper.dll";
                if (!System.IO.File.Exists(final_path))
                {
                    // A missing DLL is handled the same way as for the other types.
                    return (int)CHECK_DFE_TYPE.OTHER_ERR;
                }
                // DfeEncode treats this value like PPSP.
                return (int)CHECK_DFE_TYPE.DUMMY_SYSTEM_LIB;
            }
            else
            {
                //SystemLibが存在しない
                return (int)CHECK_DFE_TYPE.OTHER_ERR;
            }
        }
        //--------------------------------------
        //管理者権限実行モード判定
        //PowerShellでもコマンドプロンプトでも判断可能
        //--------------------------------------
        public static bool IsAdministrator()
        {
            //現在のスレッドのプリンシパルセキュリティコンテキストを、Windowsのものに切り替える
            AppDomain.CurrentDomain.SetPrincipalPolicy(PrincipalPolicy.WindowsPrincipal);
            //現在のスレッドのプリンシパルセキュリティコンテキストを取得(PowerShellでもコマンドプロンプトでも判断可能なWindowsPrincipal)
            WindowsPrincipal wp = (WindowsPrincipal)Thread.CurrentPrincipal;

            //プリンシパルが、指定されたWindowsグループのメンバーかどうかを返す
            return wp.IsInRole(WindowsBuiltInRole.Administrator);
        }
        //バージョン情報読み込み処理
        public static bool read_version_file()
        {
            // The version file is looked up next to the executable, not in the current working
            // directory.
            string current_dir = AppDomain.CurrentDomain.BaseDirectory;//現アプリケーションのディレクトリを取得
            // The file name is fixed. A missing file makes the StreamReader constructor throw, and
            // this method does not catch it.
            string final_path = current_dir + @"\VerInfoFileName.dat";
            // line holds each ReadLine result. A null result ends the loop.
            string line = "";

            // All lines are read into memory first, then parsed, so the file is closed before any
            // dfe_ver entry changes.
            ArrayList al = new ArrayList();
            // VerInfoFileNameを1行ずつ読み込み、ArrayListに保存
            using (var reader = new System.IO.StreamReader(final_path, System.Text.Encoding.GetEncoding("Shift_JIS")))
            {
                // The file is decoded as Shift_JIS, so the key and version characters are read as
                // single bytes.
                while ((line = reader.ReadLine()) != null)
                {
                    // Every line is kept, including blank ones, which the loop below skips.
                    al.Add(line);
                }
            }
            // Lines are parsed in file order. If a key appears twice, the later line overwrites
            // the earlier values.
            for (int i = 0; i < al.Count; i++)
            {
                //DFE一つずつ実施する。
                if (al[i].ToString().Contains("004-1:"))
                {
                    // Keys are matched with Contains, so a key anywhere in the line counts, and
                    // the first key tested in this chain wins if a line holds more than one.
                    if (!MainWindow.ReadFileGetVersionInfo("004-1:", Convert.ToString(al[i]))) return false;
                }
                else if (al[i].ToString().Contains("004-2:"))
                {
                    // Key 004-2 fills phin_ur3.
                    if (!MainWindow.ReadFileGetVersionInfo("004-2:", Convert.ToString(al[i]))) return false;
                }
                else if (al[i].ToString().Contains("005-1:"))
                {
                    // Key 005-1 fills matt, which the PPSP matt check reads.
                    if (!MainWindow.ReadFileGetVersionInfo("005-1:", Convert.ToString(al[i]))) return false;
                }
                else if (al[i].ToString().Contains("005-2:"))
                {
                    // Key 005-2 fills matt_ur3.
                    if (!MainWindow.ReadFileGetVersionInfo("005-2:", Convert.ToString(al[i]))) return false;
                }
                else if (al[i].ToString().Contains("006-1:"))
                {
                    //augarten1
                    if (!MainWindow.ReadFileGetVersionInfo("006-1:", Convert.ToString(al[i]))) return false;
                }
                else if (al[i].ToString().Contains("006-2:"))
                {
                    //augarten2
                    if (!MainWindow.ReadFileGetVersionInfo("006-2:", Convert.ToString(al[i]))) return false;
                }
                else if (al[i].ToString().Contains("006-3:"))
                {
                    //augarten3
                    if (!MainWindow.ReadFileGetVersionInfo("006-3:", Convert.ToString(al[i]))) return false;
                }
                else if (al[i].ToString().Contains("007-1:"))
                {
                    // Key 007-1 fills chamonix, which is one of the two GSVR chamonix entries.
                    if (!MainWindow.ReadFileGetVersionInfo("007-1:", Convert.ToString(al[i]))) return false;
                }
                else if (al[i].ToString().Contains("007-2:"))
                {
                    // Key 007-2 fills niseko.
                    if (!MainWindow.ReadFileGetVersionInfo("007-2:", Convert.ToString(al[i]))) return false;
                }
                else if (al[i].ToString().Contains("007-3:"))
                {
                    //helaine
                    if (!MainWindow.ReadFileGetVersionInfo("007-3:", Convert.ToString(al[i]))) return false;
                }
                else if (al[i].ToString().Contains("008-1:"))
                {
                    // Key 008-1 fills guten4.
                    if (!MainWindow.ReadFileGetVersionInfo("008-1:", Convert.ToString(al[i]))) return false;
                }
                else if (al[i].ToString().Contains("010-1:"))
                {
                    // Key 010-1 fills guten3.
                    if (!MainWindow.ReadFileGetVersionInfo("010-1:", Convert.ToString(al[i]))) return false;
                }
                else if (al[i].ToString().Contains("011-1:"))
                {
                    // Key 011-1 fills prosecco.
                    if (!MainWindow.ReadFileGetVersionInfo("011-1:", Convert.ToString(al[i]))) return false;
                }
                else if (al[i].ToString().Contains("012-1:"))
                {
                    // Key 012-1 fills chamonix2.
                    if (!MainWindow.ReadFileGetVersionInfo("012-1:", Convert.ToString(al[i]))) return false;
                }
                else if (al[i].ToString().Contains("013-1:"))
                {
                    // Key 013-1 fills iolaus_P.
                    if (!MainWindow.ReadFileGetVersionInfo("013-1:", Convert.ToString(al[i]))) return false;
                }
                else if (al[i].ToString().Contains("014-1:"))
                {
                    //defender
                    if (!MainWindow.ReadFileGetVersionInfo("014-1:", Convert.ToString(al[i]))) return false;
                }
                else if (al[i].ToString().Contains("015-1:"))
                {
                    //matt_enh
                    if (!MainWindow.ReadFileGetVersionInfo("015-1:", Convert.ToString(al[i]))) return false;
                }
                else if (al[i].ToString().Contains("016-1:"))
                {
                    //greif
                    if (!MainWindow.ReadFileGetVersionInfo("016-1:", Convert.ToString(al[i]))) return false;
                }
                else if (al[i].ToString().Contains("017-1:"))
                {
                    //koolina
                    if (!MainWindow.ReadFileGetVersionInfo("017-1:", Convert.ToString(al[i]))) return false;
                }
                else if (al[i].ToString().Trim() == "")
                {
                    //空行は読み飛ばす。
                }
                else
                {
                    // A non-blank line with no known key stops the read with false. Entries parsed
                    // from earlier lines keep their new values.
                    return false;
                }
            }


            // An empty file or one with only blank lines also returns true and changes nothing.
            return true;
        }
        /// <summary>
        /// Parses the dotted version that follows key in orgStr and stores its four numbers in the
        /// dfe_ver entry for that key. It returns false if any part fails to parse.
        /// </summary>
        public static bool ReadFileGetVersionInfo(string key, string orgStr)
        {
            // keyLen and loc together mark where the version text starts. Callers pass only keys
            // already found in the line, so loc is never negative here.
            int keyLen = key.Length;
            // If the key appears more than once, the first occurrence is used.
            int loc = orgStr.IndexOf(key);
            // This working string is cut after each dot, so each loop below starts at the next
            // field.
            string compare_ver_next_second_str = "";
            // Each field is built up one character at a time. A field with no characters stays
            // empty, and int.Parse later rejects it.
            string new_major_version_str = "";
            string new_minor_version_str = "";
            string new_internal_version_str = "";
            string new_patch_version_str = "";
            // Everything from parsing to assignment is inside the try, so any parse exception
            // becomes a false return.
            try
            {
                //キー部分を取り除く
                compare_ver_next_second_str = orgStr.Remove(0, loc + keyLen);

                //カラー用DFEバージョン取得
                for (int i = 0; i < compare_ver_next_second_str.Length; i++)
                {
                    // Spaces inside a field are skipped rather than ending it, so "1 0" becomes
                    // 10.
                    if (compare_ver_next_second_str.Substring(i, 1) == ".")
                    {
                        // After "2" has been collected, the text is cut to "1.0.5" for the minor
                        // loop.
                        compare_ver_next_second_str = compare_ver_next_second_str.Substring(i + 1);
                        break;
                    }
                    else if (compare_ver_next_second_str.Substring(i, 1) == " ")
                    {
                        //空白はスキップする。
                    }
                    else
                    {
                        //MAJORバージョンを作成
                        new_major_version_str += compare_ver_next_second_str.Substring(i, 1);
                    }
                }
                // If the major loop found no dot, the string is not cut. This loop then scans the
                // same text again, and later loops do the same. With "5", minor, internal and
                // patch all become "5".
                for (int i = 0; i < compare_ver_next_second_str.Length; i++)
                {
                    // This is the same scan for the minor field. "1.0.5" gives minor "1" and
                    // leaves "0.5".
                    if (compare_ver_next_second_str.Substring(i, 1) == ".")
                    {
                        compare_ver_next_second_str = compare_ver_next_second_str.Substring(i + 1);
                        break;
                    }
                    else if (compare_ver_next_second_str.Substring(i, 1) == " ")
                    {
                        //空白はスキップする。
                    }
                    else
                    {
                        //MINORバージョンを作成
                        new_minor_version_str += compare_ver_next_second_str.Substring(i, 1);
                    }
                }
                // This is the internal field. "0.5" gives "0" and leaves "5".
                for (int i = 0; i < compare_ver_next_second_str.Length; i++)
                {
                    if (compare_ver_next_second_str.Substring(i, 1) == ".")
                    {
                        compare_ver_next_second_str = compare_ver_next_second_str.Substring(i + 1);
                        break;
                    }
                    else if (compare_ver_next_second_str.Substring(i, 1) == " ")
                    {
                        //空白はスキップする。
                    }
                    else
                    {
                        //INTERNALバージョンを作成
                        new_internal_version_str += compare_ver_next_second_str.Substring(i, 1);
                    }
                }
                //PATCHバージョンを取得
                for (int i = 0; i < compare_ver_next_second_str.Length; i++)
                {
                    // The patch loop stops at a dot without cutting, so anything after a fourth
                    // dot is ignored. "5.9" gives patch "5".
                    if (compare_ver_next_second_str.Substring(i, 1) == ".")
                    {
                        break;
                    }
                    else if (compare_ver_next_second_str.Substring(i, 1) == " ")
                    {
                        //空白はスキップする。
                    }
                    else
                    {
                        //PATCHバージョンを作成
                        new_patch_version_str += compare_ver_next_second_str.Substring(i, 1);
                    }
                }
                // An empty or non-numeric field makes int.Parse throw. The catch below turns that
                // into false, and the fields assigned before it keep their new values.
                switch (key)
                {
                    // The four fields are assigned in order. If a later int.Parse throws, the
                    // fields assigned before it keep their new values.
                    case "004-1:":
                        // int.Parse accepts a leading sign. A value too large for int throws
                        // OverflowException, which also becomes false.
                        dfe_ver.phin.MAJOR_VERSION = int.Parse(new_major_version_str);
                        dfe_ver.phin.MINOR_VERSION = int.Parse(new_minor_version_str);
                        dfe_ver.phin.INTERNAL_VERSION = int.Parse(new_internal_version_str);
                        dfe_ver.phin.PATCH_VERSION = int.Parse(new_patch_version_str);
                        break;
                    case "004-2:":
                        dfe_ver.phin_ur3.MAJOR_VERSION = int.Parse(new_major_version_str);
                        dfe_ver.phin_ur3.MINOR_VERSION = int.Parse(new_minor_version_str);
                        dfe_ver.phin_ur3.INTERNAL_VERSION = int.Parse(new_internal_version_str);
                        dfe_ver.phin_ur3.PATCH_VERSION = int.Parse(new_patch_version_str);
                        break;
                    case "005-1:":
                        dfe_ver.matt.MAJOR_VERSION = int.Parse(new_major_version_str);
                        dfe_ver.matt.MINOR_VERSION = int.Parse(new_minor_version_str);
                        dfe_ver.matt.INTERNAL_VERSION = int.Parse(new_internal_version_str);
                        dfe_ver.matt.PATCH_VERSION = int.Parse(new_patch_version_str);
                        break;
                    case "005-2:":
                        dfe_ver.matt_ur3.MAJOR_VERSION = int.Parse(new_major_version_str);
                        dfe_ver.matt_ur3.MINOR_VERSION = int.Parse(new_minor_version_str);
                        dfe_ver.matt_ur3.INTERNAL_VERSION = int.Parse(new_internal_version_str);
                        dfe_ver.matt_ur3.PATCH_VERSION = int.Parse(new_patch_version_str);
                        break;
                    case "006-1:":
                        dfe_ver.augarten1.MAJOR_VERSION = int.Parse(new_major_version_str);
                        dfe_ver.augarten1.MINOR_VERSION = int.Parse(new_minor_version_str);
                        dfe_ver.augarten1.INTERNAL_VERSION = int.Parse(new_internal_version_str);
                        dfe_ver.augarten1.PATCH_VERSION = int.Parse(new_patch_version_str);
                        break;
                    case "006-2:":
                        dfe_ver.augarten2.MAJOR_VERSION = int.Parse(new_major_version_str);
                        dfe_ver.augarten2.MINOR_VERSION = int.Parse(new_minor_version_str);
                        dfe_ver.augarten2.INTERNAL_VERSION = int.Parse(new_internal_version_str);
                        dfe_ver.augarten2.PATCH_VERSION = int.Parse(new_patch_version_str);
                        break;
                    case "006-3:":
                        dfe_ver.augarten3.MAJOR_VERSION = int.Parse(new_major_version_str);
                        dfe_ver.augarten3.MINOR_VERSION = int.Parse(new_minor_version_str);
                        dfe_ver.augarten3.INTERNAL_VERSION = int.Parse(new_internal_version_str);
                        dfe_ver.augarten3.PATCH_VERSION = int.Parse(new_patch_version_str);
                        break;
                    case "007-1:":
                        dfe_ver.chamonix.MAJOR_VERSION = int.Parse(new_major_version_str);
                        dfe_ver.chamonix.MINOR_VERSION = int.Parse(new_minor_version_str);
                        dfe_ver.chamonix.INTERNAL_VERSION = int.Parse(new_internal_version_str);
                        dfe_ver.chamonix.PATCH_VERSION = int.Parse(new_patch_version_str);
                        break;
                    case "007-2:":
                        dfe_ver.niseko.MAJOR_VERSION = int.Parse(new_major_version_str);
                        dfe_ver.niseko.MINOR_VERSION = int.Parse(new_minor_version_str);
                        dfe_ver.niseko.INTERNAL_VERSION = int.Parse(new_internal_version_str);
                        dfe_ver.niseko.PATCH_VERSION = int.Parse(new_patch_version_str);
                        break;
                    case "007-3:":
                        dfe_ver.chamonix15.MAJOR_VERSION = int.Parse(new_major_version_str);
                        dfe_ver.chamonix15.MINOR_VERSION = int.Parse(new_minor_version_str);
                        dfe_ver.chamonix15.INTERNAL_VERSION = int.Parse(new_internal_version_str);
                        dfe_ver.chamonix15.PATCH_VERSION = int.Parse(new_patch_version_str);
                        break;
                    case "008-1:":
                        dfe_ver.guten4.MAJOR_VERSION = int.Parse(new_major_version_str);
                        dfe_ver.guten4.MINOR_VERSION = int.Parse(new_minor_version_str);
                        dfe_ver.guten4.INTERNAL_VERSION = int.Parse(new_internal_version_str);
                        dfe_ver.guten4.PATCH_VERSION = int.Parse(new_patch_version_str);
                        break;
                    case "010-1:":
                        dfe_ver.guten3.MAJOR_VERSION = int.Parse(new_major_version_str);
                        dfe_ver.guten3.MINOR_VERSION = int.Parse(new_minor_version_str);
                        dfe_ver.guten3.INTERNAL_VERSION = int.Parse(new_internal_version_str);
                        dfe_ver.guten3.PATCH_VERSION = int.Parse(new_patch_version_str);
                        break;
                    case "011-1:":
                        dfe_ver.prosecco.MAJOR_VERSION = int.Parse(new_major_version_str);
                        dfe_ver.prosecco.MINOR_VERSION = int.Parse(new_minor_version_str);
                        dfe_ver.prosecco.INTERNAL_VERSION = int.Parse(new_internal_version_str);
                        dfe_ver.prosecco.PATCH_VERSION = int.Parse(new_patch_version_str);
                        break;
                    case "012-1:":
                        dfe_ver.chamonix2.MAJOR_VERSION = int.Parse(new_major_version_str);
                        dfe_ver.chamonix2.MINOR_VERSION = int.Parse(new_minor_version_str);
                        dfe_ver.chamonix2.INTERNAL_VERSION = int.Parse(new_internal_version_str);
                        dfe_ver.chamonix2.PATCH_VERSION = int.Parse(new_patch_version_str);
                        break;
                    case "013-1:":
                        dfe_ver.iolaus_P.MAJOR_VERSION = int.Parse(new_major_version_str);
                        dfe_ver.iolaus_P.MINOR_VERSION = int.Parse(new_minor_version_str);
                        dfe_ver.iolaus_P.INTERNAL_VERSION = int.Parse(new_internal_version_str);
                        dfe_ver.iolaus_P.PATCH_VERSION = int.Parse(new_patch_version_str);
                        break;
                    case "014-1:":
                        dfe_ver.defender.MAJOR_VERSION = int.Parse(new_major_version_str);
                        dfe_ver.defender.MINOR_VERSION = int.Parse(new_minor_version_str);
                        dfe_ver.defender.INTERNAL_VERSION = int.Parse(new_internal_version_str);
                        dfe_ver.defender.PATCH_VERSION = int.Parse(new_patch_version_str);
                        break;
                    case "015-1:":
                        dfe_ver.matt_enh.MAJOR_VERSION = int.Parse(new_major_version_str);
                        dfe_ver.matt_enh.MINOR_VERSION = int.Parse(new_minor_version_str);
                        dfe_ver.matt_enh.INTERNAL_VERSION = int.Parse(new_internal_version_str);
                        dfe_ver.matt_enh.PATCH_VERSION = int.Parse(new_patch_version_str);
                        break;
                    case "016-1:":
                        dfe_ver.greif.MAJOR_VERSION = int.Parse(new_major_version_str);
                        dfe_ver.greif.MINOR_VERSION = int.Parse(new_minor_version_str);
                        dfe_ver.greif.INTERNAL_VERSION = int.Parse(new_internal_version_str);
                        dfe_ver.greif.PATCH_VERSION = int.Parse(new_patch_version_str);
                        break;
                    case "017-1:":
                        dfe_ver.koolina.MAJOR_VERSION = int.Parse(new_major_version_str);
                        dfe_ver.koolina.MINOR_VERSION = int.Parse(new_minor_version_str);
                        dfe_ver.koolina.INTERNAL_VERSION = int.Parse(new_internal_version_str);
                        dfe_ver.koolina.PATCH_VERSION = int.Parse(new_patch_version_str);
                        break;
                    // Keys that reach this method but have no case here are ignored, and true is
                    // still returned.
                    default:
                        break;
                }
            } 
            catch (Exception)
            {
                // 例外処理
            return false;
            }

            // True means all four fields parsed for a known key, or the key had no case at all.
            return true;
        }

        //PDFファイル表記
        private void PdfFileButton_Click(object sender, RoutedEventArgs e)
        {
            // The PDF is looked up in the executable's folder.
            string current_dir = AppDomain.CurrentDomain.BaseDirectory;//現アプリケーションのディレクトリを取得
            // The file name contains a space, and it is joined to the folder as it stands.
            string filepas = "Remote Colorご使用になる前に.pdf";

            //処理完了の場合の表示物を復元、SAVEのテキスト編集ボタンを復元
            this.AppNumberLabel.IsEnabled = true;
            // Only IsEnabled is changed here. Controls that DisplayControl hid stay hidden.
            this.EncodeTextBox.IsEnabled = true;
            // Save is re-enabled here as well, so it works after the PDF opens if it is visible.
            this.SaveButton.IsEnabled = true;
            // Opens the PDF through explorer.exe, which hands it to the default viewer. A path
            // containing spaces is passed as a single argument without quotes.
            Process.Start("explorer.exe", current_dir + filepas);
        }

        //Windows Server 2008利用の際の注意事項 
        private void WindowsSvr2008UserSupportButton_Click(object sender, RoutedEventArgs e)
        {
            // The PDF is looked up in the executable's folder.
            string current_dir = AppDomain.CurrentDomain.BaseDirectory;//現アプリケーションのディレクトリを取得
            // This help file sits beside the other PDF.
            string filepas = "WindowsSvr2008UsersSupport.pdf";

            //処理完了の場合の表示物を復元、SAVEのテキスト編集ボタンを復元
            this.AppNumberLabel.IsEnabled = true;
            // As in the other PDF handler, only enabled state changes and visibility is left
            // alone.
            this.EncodeTextBox.IsEnabled = true;
            // DisplayControl hides this button in every layout it sets, so the handler runs only
            // before DisplayControl or if the XAML shows it.
            this.SaveButton.IsEnabled = true;

            // Shell-executes the PDF by its path. A missing file or missing viewer throws here.
            Process.Start(current_dir + filepas);
        }

        //表示系統位置
        private void DisplayControl(int error_code)
        {
            // Each branch sets the full set of visibility, text and enabled values, so the layout
            // does not depend on what was shown before.
            if (error_code == (int)ERROR_CODE.ERROR_NONE ) //申請ID出力成功
            {
                // The OS version the process sees is read only on the success path.
                OperatingSystem osVer = Environment.OSVersion;
                // Version 6.0 is the Windows Vista / Server 2008 kernel. On it the notice dialog
                // is shown modally before the rest of the success layout is applied.
                if (osVer.Version.Major == 6 && osVer.Version.Minor == 0)
                {
                    // The dialog gets no Owner. Because DisplayControl runs from the constructor,
                    // it appears before the main window is shown.
                    MessageWindow_Windows2008 Window = new Code_MessageDialog.MessageWindow_Windows2008("ご使用のお客様へ", @"ご使用のPrint Serverは、Windows Server® 2008のOSを使用しています。申込みにあたり、「ご使用になる前に」の「5.3　Color 1000 Press / Color 800 Pressへの本サービス導入について」をご参照ください。");
                    // ShowDialog blocks here until the notice is closed, and only then is the rest
                    // of the success layout applied.
                    Window.ShowDialog();
                    // The 2008 help button is hidden in every outcome, including the 2008 path,
                    // once the notice has been shown.
                    this.WindowsSvr2008UserSupportButton.IsEnabled = false;
                    this.WindowsSvr2008UserSupportButton.Visibility = Visibility.Hidden;
                }
                else
                {
                    // This else branch hides the button exactly as the 2008 branch does, just
                    // without the dialog.
                    this.WindowsSvr2008UserSupportButton.IsEnabled = false;
                    this.WindowsSvr2008UserSupportButton.Visibility = Visibility.Hidden;
                }
                //表示物class
                this.PdfFileButton.Visibility = Visibility.Visible;
                // This text is set only on success. The failure branches hide the control and
                // leave its text as it was.
                this.PreServiceMessage.Text = "はじめてご利用いただく場合は、「ご使用になる前に」をお読みの上、お申込みください。";
                this.PreServiceMessage.Visibility = Visibility.Visible;
                this.EncodeTextBox.Visibility = Visibility.Visible;
                this.AppNumberLabel.Visibility = Visibility.Visible;
                this.GrayBorder.Visibility = Visibility.Visible;
                this.SaveButton.Visibility = Visibility.Visible;
                // The two message lines are joined with CRLF so the label shows them on separate
                // lines.
                this.AppCheckMessage.Text = "動作環境のチェックが終了しました。" + "\r\n" + "以下の機械申請IDでサービス申込みができます。";
                // The enabled state is restored alongside visibility, so Save and the ID box can
                // be used right away.
                this.AppNumberLabel.IsEnabled = true;
                this.EncodeTextBox.IsEnabled = true;
                this.SaveButton.IsEnabled = true;
                // Each branch returns at its end, so only one layout is ever applied per call.
                return;
            }
            else if (error_code == (int)ERROR_CODE.USB_NOT_CONNECTED)//システムライブラリが存在。
            {
                //表示物class
                this.PdfFileButton.Visibility = Visibility.Hidden;
                // This is the not-connected layout. It hides every ID-related control, leaving
                // only the message and the exit path.
                this.PreServiceMessage.Visibility = Visibility.Hidden;
                this.EncodeTextBox.Visibility = Visibility.Hidden;
                this.AppNumberLabel.Visibility = Visibility.Hidden;
                this.GrayBorder.Visibility = Visibility.Hidden;
                this.SaveButton.Visibility = Visibility.Hidden;
                // The message asks the user to check printer power and log off the server manager
                // before running the tool again.
                this.AppCheckMessage.Text = "プリンタの電源が入っていないか、FX_ServerManagerが管理者モードで実行されています。" + "\r\n" + "プリンタの電源を確認し、FX_ServerManagerの[システム]-[ログオフ]を選択してログオフした後で、再度このツールを実行してください。";
                // The hidden controls are also disabled, so they stay unusable even if a later
                // handler makes them visible.
                this.AppNumberLabel.IsEnabled = false;
                this.EncodeTextBox.IsEnabled = false;
                this.SaveButton.IsEnabled = false;
                this.WindowsSvr2008UserSupportButton.IsEnabled = false;
                // The 2008 help button is hidden here as in every other branch.
                this.WindowsSvr2008UserSupportButton.Visibility = Visibility.Hidden;
                return;
            }
            else if (error_code == (int)ERROR_CODE.ERROR_GET_VERSION)
            {
                //表示物class
                this.PdfFileButton.Visibility = Visibility.Hidden;
                // This is the version-failure layout. It hides the same controls as the
                // not-connected case.
                this.PreServiceMessage.Visibility = Visibility.Hidden;
                this.EncodeTextBox.Visibility = Visibility.Hidden;
                this.AppNumberLabel.Visibility = Visibility.Hidden;
                this.GrayBorder.Visibility = Visibility.Hidden;
                this.SaveButton.Visibility = Visibility.Hidden;
                // This is the unsupported-server text. The unexpected-code branch below uses the
                // same text.
                this.AppCheckMessage.Text = "お使いのプリントサーバーではご利用いただけません。" + "\r\n" + "担当営業にお問い合わせください。";
                // The hidden controls are disabled, as in the other failure layouts.
                this.AppNumberLabel.IsEnabled = false;
                this.EncodeTextBox.IsEnabled = false;
                this.SaveButton.IsEnabled = false;
                this.WindowsSvr2008UserSupportButton.IsEnabled = false;
                // The 2008 help button is hidden here too.
                this.WindowsSvr2008UserSupportButton.Visibility = Visibility.Hidden;
                return;
            }
            else if (error_code == (int)ERROR_CODE.SERIAL_NUMBER_NONE)//系統に検知しない場合 OD用
            {
                //表示物class
                this.PdfFileButton.Visibility = Visibility.Hidden;
                // This is the empty-serial layout. It hides the same controls as the other
                // failures.
                this.PreServiceMessage.Visibility = Visibility.Hidden;
                this.EncodeTextBox.Visibility = Visibility.Hidden;
                this.AppNumberLabel.Visibility = Visibility.Hidden;
                this.GrayBorder.Visibility = Visibility.Hidden;
                this.SaveButton.Visibility = Visibility.Hidden;
                // The message here mentions only printer power, unlike the not-connected text.
                this.AppCheckMessage.Text = "プリンタの電源が入っていません。" + "\r\n" + "プリンタの電源を入れてから、再度このツールを実行してください。";
                // The hidden controls are disabled, as in the other failure layouts.
                this.AppNumberLabel.IsEnabled = false;
                this.EncodeTextBox.IsEnabled = false;
                this.SaveButton.IsEnabled = false;
                this.WindowsSvr2008UserSupportButton.IsEnabled = false;
                // The 2008 help button is hidden here too.
                this.WindowsSvr2008UserSupportButton.Visibility = Visibility.Hidden;
                return;
            }
            else//想定外のエラーの場合
            {
                //表示物class
                this.PdfFileButton.Visibility = Visibility.Hidden;
                // Any code not handled above gets the same layout as a version failure.
                this.PreServiceMessage.Visibility = Visibility.Hidden;
                this.EncodeTextBox.Visibility = Visibility.Hidden;
                this.AppNumberLabel.Visibility = Visibility.Hidden;
                this.GrayBorder.Visibility = Visibility.Hidden;
                this.SaveButton.Visibility = Visibility.Hidden;
                // The text matches the ERROR_GET_VERSION branch, so users cannot tell the two
                // cases apart.
                this.AppCheckMessage.Text = "お使いのプリントサーバーではご利用いただけません。" + "\r\n" + "担当営業にお問い合わせください。";
                // The hidden controls are disabled, as in the other failure layouts.
                this.AppNumberLabel.IsEnabled = false;
                this.EncodeTextBox.IsEnabled = false;
                this.SaveButton.IsEnabled = false;
                this.WindowsSvr2008UserSupportButton.IsEnabled = false;
                // The 2008 help button is hidden here too.
                this.WindowsSvr2008UserSupportButton.Visibility = Visibility.Hidden;
                return;
            }
        }
    }
}
