using System.Windows.Forms;
using System.Xml.Serialization;

namespace WDAViewer
{
	/// <summary>
	/// ビューア情報格納クラス
	/// </summary>
	public class VIEWER
	{
		/// <summary>
		/// The viewer name is stored as an XML attribute.
		/// </summary>
		[XmlAttribute]
		public string	Name;		// ビューア名
		public int		LocX;		// X座標（整数）-2147483648～2147483647
		public int		LocY;		// Y座標（整数）-2147483648～2147483647
		public int		SizeX;		// 横サイズ（整数）-2147483648～2147483647
		public int		SizeY;		// 縦サイズ（整数）-2147483648～2147483647
		public TRACK[]	Tags;		// ビューア内の表示トラック
		/// <summary>
		/// Default set of one Y axis with range 0 to 100, major step 20 and minor 10. The XML loader
		/// may replace it.
		/// </summary>
		public yAxis[]	YAxis
			= new yAxis[]
			{
				new yAxis(0,"Y1",  "", 100, 0, 20, 10, 0),
			};

		/// <summary>
		/// The form reference is runtime-only and is never saved.
		/// </summary>
		[XmlIgnore]
		public frmGraph	fvw;		// フォームオブジェクト

		public VIEWER()
		{
			Name = "New Viewer";
		}

		public VIEWER(string name)
		{
			Name = name;
		}

		/// <summary>
		/// Adds 10% headroom above top. Example: with top 100 and bottom 0, diff is 10 before
		/// rounding, so Max becomes 110 and the major step is 20, assuming the rounding keeps 10.
		/// </summary>
		public VIEWER(string name, double top, double bottom)
		{
			double	diff = (top - bottom) / 10;
			diff = WisLib.RoundMaxValue(diff);
			bottom = WisLib.RoundMinValue(bottom);
			Name = name;
			YAxis[0].Max = top + diff;
			YAxis[0].Min = bottom;
			YAxis[0].Major = (int)(diff * 2);
			YAxis[0].Minor = 2;
		}
	}
}
