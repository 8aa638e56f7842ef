/*
 * Looks up localized strings through a ResourceManager, turning literal backslash-n pairs into
 * newlines or HTML breaks; with no manager, the key comes back unchanged.
 */
using System;
using System.Resources;

namespace PolicyPatrolWebManager
{
	public class ResourceUtils
	{
		private ResourceManager rm = null;
        public ResourceUtils(ResourceManager rm)
		{
			this.rm = rm;
		}
        public string GetString(string key)
        {
			if(rm == null)
				return key;
			
			return rm.GetString(key).Replace("\\n", "\n");
        }

		public string GetStringHtml(string key)
		{
			if(rm == null)
				return key;
			
			return rm.GetString(key).Replace("\\n", "<br/>");
		}
	}
}
