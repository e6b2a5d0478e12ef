namespace RemoteColorAppChkTool{

/// ver初期化用
public class DFE_VERSION{
	/// DFEタイプ毎のバージョン
    public PPSP_VERSION phin=new PPSP_VERSION();
    /// <summary>
    /// Every field is its own instance, so changing one server type's version leaves the others at
    /// the defaults.
    /// </summary>
    public PPSP_VERSION matt=new PPSP_VERSION();
    public PPSP_VERSION phin_ur3=new PPSP_VERSION();
    public PPSP_VERSION matt_ur3=new PPSP_VERSION();
    public PPSP_VERSION chamonix2=new PPSP_VERSION();
    public PPSP_VERSION iolaus_P=new PPSP_VERSION();
    public PPSP_VERSION defender=new PPSP_VERSION();
    public PPSP_VERSION matt_enh=new PPSP_VERSION();
    public PPSP_VERSION greif=new PPSP_VERSION();
    public PPSP_VERSION koolina=new PPSP_VERSION();
    /// <summary>
    /// GSVR-based types use the GSVR defaults rather than the PPSP ones.
    /// </summary>
    public GSVR_VERSION augarten1=new GSVR_VERSION();
    public GSVR_VERSION augarten2=new GSVR_VERSION();
    public GSVR_VERSION augarten3=new GSVR_VERSION();
    public GSVR_VERSION chamonix=new GSVR_VERSION();
    public GSVR_VERSION chamonix15=new GSVR_VERSION();
    public GSVR_VERSION niseko=new GSVR_VERSION();
    public GSVR_VERSION guten4=new GSVR_VERSION();
    public GSVR_VERSION guten3=new GSVR_VERSION();
    public GSVR_VERSION prosecco=new GSVR_VERSION();
}

}
