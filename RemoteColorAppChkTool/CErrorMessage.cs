namespace RemoteColorAppChkTool{
	/// <summary>
	/// エラーメッセージ定義
	/// </summary>
	public class CErrorMessage{
			/// <summary>エラーなし</summary>
			public const string NoError        ="動作環境のチェックが終了しました。\r\n以下の機械申請IDでサービス申込みができます。";
			/// <summary>DFEタイプ取得エラー</summary>
			public const string DfeInfoError  ="プリンタの電源が入っていないか、FX_ServerManagerが管理者モードで実行されています。\r\nプリンタの電源を確認し、FX_ServerManagerの[システム]-[ログオフ]を選択してログオフした後で、再度このツールを実行してください。";
			/// <summary>DFEシステムエラー</summary>
			public const string DfeSystemError ="お使いのプリントサーバーではご利用いただけません。\r\n担当営業にお問い合わせください。";
			/// <summary>プリンタ電源オフエラー</summary>
			public const string IotPowerOnError="プリンタの電源が入っていません。\r\nプリンタの電源を入れてから、再度このツールを実行してください。";
			/// <summary>機械管理者エラー</summary>
			public const string WindowsAdminError="Windowsの管理者権限が必要です。\r\nローカルの管理者権限を持つアカウントでログオンしてから、再度このツールを実行してください。";
	}
}
