/*
 * Holds one alarm definition for XML storage, with Id as an attribute and four threshold points,
 * each a comparison code, a color and a value.
 */
using System.Xml.Serialization;

namespace WDAViewer
{
	/// <summary>
	/// アラーム設定情報格納クラス
	/// </summary>
	public class ALARM
	{

		[XmlAttribute]
		public int		Id;			// アラームID
		public string	Name;		// アラーム名
		public SetPoint	point1;		// アラーム設定ポイント1
		public SetPoint	point2;		// アラーム設定ポイント2
		public SetPoint	point3;		// アラーム設定ポイント3
		public SetPoint	point4;		// アラーム設定ポイント4

		/// <summary>
		/// Creating all four points keeps them non-null when the XML omits one.
		/// </summary>
		public ALARM()
		{
			point1 = new SetPoint();
			point2 = new SetPoint();
			point3 = new SetPoint();
			point4 = new SetPoint();
		}

		public class SetPoint
		{
			public int		condition;	// 値の設定（0：なし、1： ＜ 、2： ≦、3：≧、4：＞）
			public int		gColor;		// 設定色
			public double	value;		// 値

			public SetPoint()
			{
			}
		}
	}
}
