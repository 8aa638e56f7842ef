/*
 * Adds e-mail addresses to a filter as rows of PP4_FILTER_ELEMS. AddEmailToFilter splits a comma
 * list and skips entries with no '@' after the first character. It also skips entries the filter
 * already covers, then appends one row per remaining address with lower-cased text, hash values
 * and cleared flags. ExistsInFilter seeks on the tag its caller selected, first for the address
 * and then for its domain. Errors are logged, not thrown.
 */
using System;

namespace QuariTo.PolicyPatrol.Email.Administration.Agent
{
	/// <summary>
	/// Summary description for Filterutils.
	/// </summary>
	public class FilterUtils
{
	public static void AddEmailToFilter(CodeBase.Code4 cb, string DataPath, string EmailAddresses, int FilterID)
	{
		try {
			var table_elems = new CodeBase.Data4(cb, MiscUtils.CreatePathFilename(DataPath, "PP4_FILTER_ELEMS"));

			string[] aEmails = EmailAddresses.Split(",".ToCharArray());
            // The seekNext calls in ExistsInFilter run against this selected tag for every address
            // in the list.
            table_elems.select("TAG_DATA2");
            CodeBase.Field4 FLT_ID, DATA, DATA2, DATA_REGEX, DATAHASH, DATAHASH2, ALTHASH, ALTHASH2, CASESENS, MULTICNT, ISREGEX, HASWLDCRD, SCORE;
			foreach (string Email in aEmails) {
				if ((Email.IndexOf("@") > 0) && !ExistsInFilter(table_elems, Email, FilterID)) {
					FLT_ID = new CodeBase.Field4(table_elems, "FLT_ID");
					DATA = new CodeBase.Field4(table_elems, "DATA");
					DATA2 = new CodeBase.Field4(table_elems, "DATA2");
					DATA_REGEX = new CodeBase.Field4(table_elems, "DATA_REGEX");
					DATAHASH = new CodeBase.Field4(table_elems, "DATA_HASH");
					DATAHASH2 = new CodeBase.Field4(table_elems, "DATA_HASH2");
					ALTHASH = new CodeBase.Field4(table_elems, "ALT_HASH");
					ALTHASH2 = new CodeBase.Field4(table_elems, "ALT_HASH2");
					CASESENS = new CodeBase.Field4(table_elems, "CASE_SENS");
					MULTICNT = new CodeBase.Field4(table_elems, "MULTI_CNT");
					ISREGEX = new CodeBase.Field4(table_elems, "IS_REGEX");
					HASWLDCRD = new CodeBase.Field4(table_elems, "HAS_WLDCRD");
					SCORE = new CodeBase.Field4(table_elems, "SCORE");

					table_elems.lockAll();
					table_elems.appendStart();
					table_elems.blank();
					FLT_ID.assignInt(FilterID);
					DATA.assignUnicode(Email.ToLower());
					DATA2.assign(Email.ToLower());
					// DATA_HASH is taken from the address as given and DATA_HASH2 from its
					// lower-cased form, so mixed-case input stores two different values.
					DATAHASH.assignInt(Email.GetHashCode());
					DATAHASH2.assignInt(Email.ToLower().GetHashCode());
					ALTHASH.assign(Utils.MiscUtils.GetAltHashCode(Email) + "\0");
					ALTHASH2.assign(Utils.MiscUtils.GetAltHashCode(Email.ToLower()) + "\0");
					CASESENS.assignInt(0);
					MULTICNT.assignInt(0);
					ISREGEX.assignInt(0);
					SCORE.assignInt(0);
					HASWLDCRD.assignInt(0);
					DATA_REGEX.assignUnicode("");
					table_elems.append();
					table_elems.unlock();
				}
			}
			table_elems.close();
		}
		catch (Exception ex) {
			LogUtils.LogToFile(ex);
		}
	}

	private static bool ExistsInFilter(CodeBase.Data4 table_elems, string EmailAddress, int FilterID)
	{
		try {	
			CodeBase.Field4 FLT_ID = new CodeBase.Field4(table_elems, "FLT_ID");
			
			// Each seekNext moves on to the next key equal to the lower-cased address. Rows of
			// another filter and deleted rows are passed over.
			while (table_elems.seekNext(EmailAddress.ToLower()) == 0) 
				if ((FLT_ID.getInt() == FilterID) && (table_elems.deleted() == 0)) 
					return true;

			while (table_elems.seekNext(MiscUtils.GetEmailDomain(EmailAddress.ToLower())) == 0) 
				if ((FLT_ID.getInt() == FilterID) && (table_elems.deleted() == 0)) 
					return true;
		}
		catch (Exception ex) {
			LogUtils.LogToFile(ex);
		}
	
		return false;
	}
} //class
}
