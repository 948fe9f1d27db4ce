/*
 * Int copies of TRACK.TKTYPE codes; TAG_DIGITAL and DIGITAL_INPUT share the DIGITAL code.
 */
namespace WDAViewer
{
	/// <summary>
	/// タグ種別（TRACK.TKTYPE のコード）
	/// </summary>
	public static class TAG_TYPE
	{
		public const int	TAG_DIGITAL		= (int)TRACK.TKTYPE.DIGITAL;
		public const int	DIGITAL_INPUT	= (int)TRACK.TKTYPE.DIGITAL;
		public const int	COUNTER			= (int)TRACK.TKTYPE.COUNTER;
		public const int	TAG_BATTERY		= (int)TRACK.TKTYPE.TAG_FLEX_DIGITAL;
	}
}
