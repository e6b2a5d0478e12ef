namespace RemoteColorAppChkTool{
	/// <summary>
	/// DFEタイプ定義
	/// </summary>
	public class DFE_ID_CODE{
	  /// <summary>DFEなし</summary>
    public const int CIMMS_DEVICEINFO_DFE_NONE            =0;
	  /// <summary>DFE_PPSP</summary>
    public const int CIMMS_DEVICEINFO_DFE_PPSP            =1;
	  /// <summary>DFE_GSVR</summary>
    public const int CIMMS_DEVICEINFO_DFE_GSVR            =2;
	  /// <summary>DFE_LPF</summary>
    public const int CIMMS_DEVICEINFO_DFE_LPF             =3;
	  /// <summary>DFE_PPSP_Phin</summary>
    public const int CIMMS_DEVICEINFO_DFE_PPSP_PHIN       =4;
	  /// <summary>DFE_PPSP_Matt</summary>
    public const int CIMMS_DEVICEINFO_DFE_PPSP_MATT       =5;
	  /// <summary>DFE_GSVR_Augarten</summary>
    public const int CIMMS_DEVICEINFO_DFE_GSVR_AUGARTEN   =6;
	  /// <summary>DFE_GSVR_Chamonix</summary>
    public const int CIMMS_DEVICEINFO_DFE_GSVR_CHAMONIX   =7;
	  /// <summary>DFE_GSVR_Guten4</summary>
    public const int CIMMS_DEVICEINFO_DFE_GSVR_GUTEN4     =8;
	  /// <summary>DFE_GSVR_Seito</summary>
    public const int CIMMS_DEVICEINFO_DFE_GSVR_SEITO      =9;
	  /// <summary>DFE_GSVR_Guten3</summary>
    public const int CIMMS_DEVICEINFO_DFE_GSVR_GUTEN3     =10;
	  /// <summary>DFE_GSVR_Prez(Prosecco)</summary>
    public const int CIMMS_DEVICEINFO_DFE_GSVR_PROSECCO   =11;
	  /// <summary>DFE_PPSP_Chamonix2</summary>
    public const int CIMMS_DEVICEINFO_DFE_PPSP_CHAMONIX2  =12;
	  /// <summary>DFE_PPSP_Iolaus-P</summary>
    public const int CIMMS_DEVICEINFO_DFE_PPSP_IOLAUS_P   =13;
	  /// <summary>DFE_PPSP_Defender</summary>
    public const int CIMMS_DEVICEINFO_DFE_PPSP_DEFENDER   =14;
	  /// <summary>DFE_PPSP_Matt_Enh</summary>
    public const int CIMMS_DEVICEINFO_DFE_PPSP_MATT_ENH   =15;
	  /// <summary>DFE_PPSP_Greif</summary>
    public const int CIMMS_DEVICEINFO_DFE_PPSP_Greif      =16;
	  /// <summary>DFE_PPSP_KoOlina</summary>
    public const int CIMMS_DEVICEINFO_DFE_PPSP_KoOlina    =17;
	}
}
