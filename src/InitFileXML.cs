/*
 * Applies the ConfigFileXML load and save pattern to AppSetting: each method returns "OK" or the
 * exception message.
 */
using System;
using System.IO;
using System.Xml.Serialization;

namespace WDAViewer
{
	class InitFileXML
	{
		public AppSetting	Setting;

		public InitFileXML()
		{
			Setting = new AppSetting();
		}

		/// <summary>
		/// If deserialization fails, Setting keeps its previous value and the reader is closed.
		/// </summary>
		public string OpenConfigFileXML(string fname)
		{
			StreamReader	file = null;
			try {
				XmlSerializer	objSer = new XmlSerializer(typeof(AppSetting));
				// XML parse errors surface as InvalidOperationException, which is a
				// SystemException, so they are caught and returned as text.
				file = new StreamReader(fname);

				// CFGファイルからオブジェクト生成
				Setting = (AppSetting)objSer.Deserialize(file);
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
				XmlSerializer	objSer = new XmlSerializer(typeof(AppSetting));
				// An existing file is overwritten; a failure returns the message without changing
				// Setting.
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
