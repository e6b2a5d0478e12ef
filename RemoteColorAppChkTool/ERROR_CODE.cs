namespace RemoteColorAppChkTool{
	/// <summary>
	/// DfeEncodeの結果(DisplayControlが表示するメッセージ毎のチェック結果)
	/// </summary>
	public enum ERROR_CODE{
		/// <summary>エラーなし</summary>
		ERROR_NONE=CErrorCode.NoError,
		/// <summary>DFEタイプ取得エラー(プリンタ電源またはFX_ServerManagerの確認)</summary>
		USB_NOT_CONNECTED=CErrorCode.DfeInfoError,
		/// <summary>DFEシステムエラー(お使いのプリントサーバーでは利用不可)</summary>
		ERROR_GET_VERSION=CErrorCode.DfeSystemError,
		/// <summary>プリンタ電源オフエラー</summary>
		SERIAL_NUMBER_NONE=CErrorCode.IotPowerOnError
	}
}
