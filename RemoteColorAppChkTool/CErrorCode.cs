namespace RemoteColorAppChkTool{
	/// <summary>
	/// チェック結果定義
	/// </summary>
	public class CErrorCode{
		/// <summary>エラーなし</summary>
		public const int NoError=0;
		/// <summary>ファイル未検出等によるエラー</summary>
		public const int FileOpenError  = 1;
		/// <summary>DFEタイプ取得エラー</summary>
		public const int DfeInfoError  =20;
		/// <summary>DFEシステムエラー</summary>
		public const int DfeSystemError =40;
		/// <summary>プリンタ電源オフエラー</summary>
		public const int IotPowerOnError=60;
		/// <summary>機械管理者エラー</summary>
		public const int WindowsAdminError=80;
	}
}
