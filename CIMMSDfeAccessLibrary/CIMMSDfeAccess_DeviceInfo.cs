/*
 * Hold the device info as the wrapper returns it: plain numbers, with the text fields already
 * turned into strings.
 */
using System;

namespace CIMMSDfeAccessLibrary
{
    /// <summary>
    /// ドングル情報
    /// </summary>
    public class CIMMSDfeAccess_DongleInfo
    {
        public int fontNum;
        public int serverType;
        public int countryCode;
        public int serverConfig;
        public String code;
        public String serial;
    }

    /// <summary>
    /// デバイス情報
    /// </summary>
    public class CIMMSDfeAccess_DeviceInfo
    {
        public int dfeID;
        public int dfeVerMajor;
        public int dfeVerMinor;
        public int dfeVerInternal;
        public int dfeVerPatch;
        public String iotSerialNum;
        /// <summary>
        /// Starts non-null, so info.dongleInfo can be read without a null check unless a caller
        /// replaces it.
        /// </summary>
        public CIMMSDfeAccess_DongleInfo dongleInfo = new CIMMSDfeAccess_DongleInfo();
    }
}
