using System;
using System.Collections;
using CDO;

namespace QuariTo.PolicyPatrol.Email.Administration.Agent
{
	/// <summary>
	/// Teaches the Bayesian filter (PP4_BAYESIAN) with the words of a message dropped on an agent.
	/// </summary>
	public class BayesianUtils
{
	/// <summary>
	/// Counts the words of the subject ("sub*" before them) and of the text body once each as
	/// legitimate (LEG_CNT) or spam (NON_CNT), as the anti-spam import does: words are split at the
	/// SYS_BAYESIAN_WHITESPACES characters, 3 to 24 characters long, at most SYS_BAYESIAN_MAXWORDS
	/// of them. The message counter is raised when a word was counted. Errors are logged, not thrown.
	/// </summary>
	public static void AddToBayesian(CodeBase.Code4 cb, string DataPath, IMessage msg, bool Legitimate)
	{
		try {
			var whitespaces = DataUtils.GetSystemParameter(cb, DataPath, "SYS_BAYESIAN_WHITESPACES", " '`\"&*()+-<>?#@;:|\\/,.[]{}").ToCharArray();
			int maxwords = DataUtils.GetSystemParameterInt(cb, DataPath, "SYS_BAYESIAN_MAXWORDS", 250);
			var words = new Hashtable();
			foreach (string prefix in new string[] { "sub*", "" }) {
				var text = MiscUtils.StripLineBreaks(prefix.Length > 0 ? msg.Subject : msg.TextBody, " ");
				foreach (string word in text.Split(whitespaces))
					if (word.Length > 2 && word.Length < 25 && words.Count < maxwords) words[prefix + word] = null;
			}
			if (words.Count == 0) return;

			var table_bayesian = new CodeBase.Data4(cb, MiscUtils.CreatePathFilename(DataPath, "PP4_BAYESIAN"));
			if (cb.errorCode != 0) { cb.errorCode = 0; return; }
			var WORD = new CodeBase.Field4(table_bayesian, "WORD");
			var WORD_HASH = new CodeBase.Field4(table_bayesian, "WORD_HASH");
			var COUNT = new CodeBase.Field4(table_bayesian, Legitimate ? "LEG_CNT" : "NON_CNT");
			table_bayesian.select("TAG_WORD");
			foreach (string word in words.Keys) {
				table_bayesian.lockAll();
				if (table_bayesian.seek(word) == 0) COUNT.assignInt(COUNT.getInt() + 1);
				else {
					table_bayesian.appendStart();
					table_bayesian.blank();
					WORD.assign(word + "\0");
					WORD_HASH.assignInt(word.GetHashCode());
					COUNT.assignInt(1);
					table_bayesian.append();
				}
				table_bayesian.unlock();
			}
			table_bayesian.close();
			DataUtils.SystemParameterIncrease(cb, DataPath, Legitimate ? "SYS_BAYESIAN_NOLEGMESSAGES" : "SYS_BAYESIAN_NOSPAMMESSAGES");
		}
		catch (Exception ex) { LogUtils.LogToFile(ex); }
	}
} //class
} //namespace
