/*
 * Byte codes for the two DFE kinds, plus dummy and unregistered markers.
 */
namespace RemoteColorAppChkTool{
	/// <summary>
	/// DFE判定用コード定義
	/// </summary>
	public class DFECODE{
		public const byte PPSP=0x01;
		public const byte GSVR=0x02;
		public const byte Dummy=0xFE;
		public const byte Unregistered=0xFF;
	}
}
