using System;
using System.Xml;

namespace QuariTo.PolicyPatrol.Email.Administration.Utils
{
	/// <summary>
	/// Reads what an anti-spam characteristics component says about itself from its component
	/// file (the *.xml file the spam components page adds to ASComponentPath):
	/// <code>
	/// &lt;ascomponent name="..." description="..." code="..." multi="1" whitelist="0" score="40"&gt;
	///   &lt;parameter type="1" name="..." tag="..." value="..."/&gt;
	/// &lt;/ascomponent&gt;
	/// </code>
	/// Parameter types as frmASParameters shows them: 1 number, 2 check box (value 1 or 0),
	/// 3 time, any other text.
	/// </summary>
	public class ASUtils
	{
		/// <summary>
		/// Name, description, code, whether the component takes parameters (multi) and whether it
		/// is a whitelist component; false when the file is no component file.
		/// </summary>
		public static bool GetComponentInformation(string Filename, out string Name, out string Desc, out string Tag, out bool Multi, out bool WhiteList)
		{
			Name = "";
			Desc = "";
			Tag = "";
			Multi = false;
			WhiteList = false;

			XmlElement component = LoadComponent(Filename);
			if (component == null || component.GetAttribute("code").Length == 0)
				return false;

			Name = component.GetAttribute("name");
			Desc = component.GetAttribute("description");
			Tag = component.GetAttribute("code");
			Multi = component.GetAttribute("multi").Equals("1");
			WhiteList = component.GetAttribute("whitelist").Equals("1");
			return true;
		}

		public static bool GetParameterCount(string Filename, out int Count)
		{
			Count = 0;

			XmlElement component = LoadComponent(Filename);
			if (component == null)
				return false;

			Count = component.SelectNodes("parameter").Count;
			return true;
		}

		/// <summary>
		/// The parameter at Index (from 0): its type, name, tag (its key in the stored parameters)
		/// and default value. Unused is always 0.
		/// </summary>
		public static bool GetParameter(string Filename, int Index, out int Type, out string Name, out string Tag, out string Value, out int Unused)
		{
			Type = 0;
			Name = "";
			Tag = "";
			Value = "";
			Unused = 0;

			XmlElement component = LoadComponent(Filename);
			if (component == null || Index < 0 || Index >= component.SelectNodes("parameter").Count)
				return false;

			XmlElement parameter = (XmlElement)component.SelectNodes("parameter")[Index];
			Type = MiscUtils.ToInt32(parameter.GetAttribute("type"));
			Name = parameter.GetAttribute("name");
			Tag = parameter.GetAttribute("tag");
			Value = parameter.GetAttribute("value");
			return true;
		}

		/// <summary>
		/// The score the component gives a message it hits: its own default, or the threshold
		/// (one hit marks the message as spam) when the file names none.
		/// </summary>
		public static bool GetDefaultScore(string Filename, int Threshold, out int Score)
		{
			Score = Threshold;

			XmlElement component = LoadComponent(Filename);
			if (component == null)
				return false;

			if (component.GetAttribute("score").Length > 0)
				Score = MiscUtils.ToInt32(component.GetAttribute("score"));
			return true;
		}

		private static XmlElement LoadComponent(string Filename)
		{
			try
			{
				XmlDocument doc = new XmlDocument();
				doc.Load(Filename);
				if (doc.DocumentElement.Name.Equals("ascomponent"))
					return doc.DocumentElement;
			}
			catch
			{
			}
			return null;
		}
	}
}
