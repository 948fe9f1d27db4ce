/*
 * Holds application-wide preferences as public fields that InitFileXML writes to and reads from
 * XML: paths, window size, page setup and margins, export header options and save names.
 */
using System.Xml.Serialization;

namespace WDAViewer
{
	public class AppSetting
	{
		public string		currDataPath;
		public string		recentCfgFile;
		public string		helpFile;
		public int			wWin;
		public int			hWin;
		public bool			mergeSameDevice;
		public int			pmLeft;
		public int			pmRight;
		public int			pmTop;
		public int			pmBottom;
		public bool			plndScp;
		public string		pszName;
		public int			pszHeight;
		public int			pszWidth;
		public string		psrName;
		public bool			xhdrVersion;
		public bool			xhdrDevName;
		public bool			xhdrFirst;
		public bool			xhdrMax;
		public bool			showOnOffLabel;
		public bool			showUnit;
		public bool			seperateDT;
        public string       csvSavePath;
        public string       csvSaveName;
        public string       wdaSavePath;
        public string       wdaSaveName;

        /// <summary>
        /// Defaults are an 800 by 600 window and an A4 page 210 mm wide by 297 mm high with 15 mm
        /// margins; fields absent from a loaded file keep these values, and bools not set here stay
        /// false.
        /// </summary>
        public AppSetting()
		{
			currDataPath = "";
			recentCfgFile = "";
			helpFile = "help/WDA Viewer.PDF";
			wWin = 800;
			hWin = 600;
			mergeSameDevice = true;
			xhdrVersion = true;
			xhdrDevName = true;
			xhdrFirst = true;
			xhdrMax = true;
            csvSavePath = "";
            csvSaveName = "";

            plndScp = false;
			pszName = "A4";
			pszHeight = 297;	// mm
			pszWidth = 210;
			psrName = "Auto Select";
			pmLeft = pmRight = pmTop = pmBottom = 15;	// mm
		}
	}
}
