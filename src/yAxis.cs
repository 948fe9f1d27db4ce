/*
 * Holds one Y axis's settings for XML storage, with ID as an attribute; XmlSerializer uses the
 * parameterless constructor.
 */
using System.Windows.Forms;
using System.Xml.Serialization;

namespace WDAViewer
{
	/// <summary>
	/// Y軸設定情報格納クラス
	/// </summary>
	public class yAxis
	{
		[XmlAttribute]
		public int		ID;

		public string	Name;
		public string	Unit;
		public double	Max;
		public double	Min;
		public double	Major;
		public double	Minor;
		public int		Align;

		public yAxis()
		{
		}

		/// <summary>
		/// The constructors leave any field they do not take at its default: Name and Unit null,
		/// and the range and steps zero.
		/// </summary>
		public yAxis(int id)
		{
			ID = id;
			Align = 0;
		}

		public yAxis(int id, double top, double bottom, int align)
		{
			ID = id;
			Max = top;
			Min = bottom;
			Align = align;
		}

		public yAxis(int id, string name, string unit, double top, double bottom, double major, double minor, int align)
		{
			ID = id;
			Name = name;
			Unit = unit;
			Max = top;
			Min = bottom;
			Major = major;
			Minor = minor;
			Align = align;
		}
	}
}
