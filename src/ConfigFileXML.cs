/*
 * Loads and saves the CFG object with XmlSerializer, returning "OK" or the caught exception's
 * message instead of throwing.
 */
using System;
using System.IO;
using System.Xml.Serialization;

namespace WDAViewer
{
	class ConfigFileXML
	{
		public CFG	Setting;

		public ConfigFileXML()
		{
			Setting = new CFG();
		}

		public string OpenConfigFileXML(string fname)
		{
			StreamReader	file = null;
			try {
				XmlSerializer	objSer = new XmlSerializer(typeof(CFG));
				// Setting is replaced only after Deserialize succeeds, so a failed load leaves the
				// previous CFG in place.
				file = new StreamReader(fname);

				// CFGファイルからオブジェクト生成
				Setting = (CFG)objSer.Deserialize(file);
				file.Close();
				return "OK";
			}
			catch(System.SystemException sysex) {
				if(file != null) file.Close();
				return sysex.Message;
			}
		}

		public string SaveConfigFileXML(string fname)
		{
			try {
				XmlSerializer	objSer = new XmlSerializer(typeof(CFG));
				// StreamWriter creates the file or truncates an existing one.
				StreamWriter	file = new StreamWriter(fname);

				// オブジェクトからCFGファイル生成
				objSer.Serialize(file, Setting);
				file.Close();
				return "OK";
			}
			catch(System.SystemException sysex) {
				return sysex.Message;
			}
		}
	}
}
