using System;

namespace WDAViewer
{
	/// <summary>
	/// Rounding helpers for the graph axis ranges.
	/// </summary>
	public static class WisLib
	{
		/// <summary>
		/// Rounds up to one significant digit: 13 gives 20, 0.37 gives 0.4, 10 stays 10.
		/// </summary>
		public static double RoundMaxValue(double val)
		{
			return RoundOneDigit(val, true);
		}

		/// <summary>
		/// Rounds down to one significant digit: 215 gives 200, -13 gives -20.
		/// </summary>
		public static double RoundMinValue(double val)
		{
			return RoundOneDigit(val, false);
		}

		private static double RoundOneDigit(double val, bool up)
		{
			if(val == 0 || double.IsNaN(val) || double.IsInfinity(val))
				return val;
			int		exp = (int)Math.Floor(Math.Log10(Math.Abs(val)));
			// Scales by a whole power of ten so that 0.4 comes out as 0.4, not 0.4000000000000001.
			double	scale = Math.Pow(10, Math.Abs(exp));
			if(exp < 0) {
				val *= scale;
				return (up ? Math.Ceiling(val) : Math.Floor(val)) / scale;
			}
			val /= scale;
			return (up ? Math.Ceiling(val) : Math.Floor(val)) * scale;
		}
	}
}
