/*
 * Gives each dfe_check result the value of a DFECODE member.
 */
namespace RemoteColorAppChkTool{
	/// <summary>
	/// dfe_checkの判定結果
	/// </summary>
	public enum CHECK_DFE_TYPE{
		PPSP=DFECODE.PPSP,
		GSVR=DFECODE.GSVR,
		DUMMY_SYSTEM_LIB=DFECODE.Dummy,
		OTHER_ERR=DFECODE.Unregistered
	}
}
