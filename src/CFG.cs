namespace WDAViewer
{
	/// <summary>
	/// コンフィグ情報格納クラス
	/// </summary>
	public class CFG
	{
		/// <summary>
		/// Root object of the graph layout XML file.
		/// </summary>
		public TRACK[]	Tags;		// データ取得設定トラック情報
		public ALARM[]	Alarms;		// アラーム設定情報
		public VIEWER[]	Viewers;	// グラフビューア情報

		public CFG()
		{
		}
	}
}
