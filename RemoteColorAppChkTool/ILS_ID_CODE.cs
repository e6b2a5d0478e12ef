namespace RemoteColorAppChkTool{
	/// <summary>
	/// ILSタイプ定義
	/// </summary>
	public class ILS_ID_CODE{
	  /// <summary>ILSなし</summary>
    public const int CIMMS_DEVICEINFO_ILS_NONE            =0;	
		/// <summary>ILS_FWA(V3 Core)</summary>	
    public const int CIMMS_DEVICEINFO_ILS_FWA             =1;	
		/// <summary>ILS_CSILS</summary>
    public const int CIMMS_DEVICEINFO_ILS_CSILS           =2;	
		/// <summary>ILS_FWA(Xeon)</summary>
    public const int CIMMS_DEVICEINFO_ILS_FWA_XENON       =3;	
	}
}
