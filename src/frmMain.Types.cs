/*
 * Declares helper types nested in frmMain: a list entry pairing a WDAFile with names and a
 * progress factor, a conversion result code, and three delegate signatures.
 */
using System.Windows.Forms;

namespace WDAViewer
{
	public partial class frmMain : Form
	{
		class listCSV
		{
			public WDAFile	wdaFile;
			public string	dispName;
			public string	csvnm = "";
            public int      prgFac = 1;

			/// <summary>
			/// The shorter constructors leave csvnm empty and prgFac at 1.
			/// </summary>
			public listCSV(WDAFile wda, string name)
			{
				wdaFile = wda;
				dispName = name;
			}
			public listCSV(WDAFile wda, string name, string csvname)
			{
				wdaFile = wda;
				dispName = name;
                csvnm = csvname;
			}
            public listCSV(WDAFile wda, string name, string csvname, int prgFactor)
            {
                wdaFile = wda;
                dispName = name;
                csvnm = csvname;
                prgFac = prgFactor;
            }
		};

		enum CONVRESP : int
		{
			success,
			failed,
			aborted
		};

        /// <summary>
        /// Their parameters are a file name with status text, button and panel visibility flags,
        /// and two progress counts.
        /// </summary>
        delegate void InvokeSetFnProgress(string fname, string status);
        delegate void InvokeSetPNMerge(bool showBtn, bool showPanel);
        delegate void InvokeSetProgress(int csv, int all);
	}
}
