using System;
using System.Collections;
using System.IO;
using System.Net;
using System.Text;
using System.Security.Cryptography.X509Certificates;
using System.Net.Security;
using System.Windows.Forms;

using CodeBase;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;

using CDO;
using ADODB;


namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
    public partial class BayeisanImportUtils
    {
        #region CSV-File Import

        /// <summary>
        /// Import Bayesian Filter Data from CSV-Export
        /// </summary>
        /// <param name="ParentForm">Parent form of the progress window and messages</param>
        /// <param name="cb">Database connection</param>
        /// <param name="filename">Tab separated file to import</param>
        /// <param name="Legitimate">True to count the messages as legitimate, false to count them as spam</param>
        /// <returns>Returns True when import was sucessful</returns>
        public static bool ImportCSV(Form ParentForm, CodeBase.Code4 cb, string filename, bool Legitimate)
        {
            // init progress
            ProgressFormEx Progress = new ProgressFormEx(ParentForm, ResourceUtils.GetString("PP4_ANTISPAM_BAYESIANIMPORT_PROGRESS_IMPORTMESSAGES"), true);

            Data4 Bayesian_DB = new Data4(cb, "PP4_BAYESIAN");
            if (cb.errorCode != 0)
            {
                Progress.CloseIt();
                cb.errorCode = 0;
                return false;
            }
            Tag4 bayesian_tag = new Tag4(Bayesian_DB, "TAG_WORD");
            Bayesian_DB.select(bayesian_tag);

            try
            {
                // load Whitespaces
                char[] whitespaces = DataUtils.GetSystemParameter(cb, "SYS_BAYESIAN_WHITESPACES", " '`\"&*()+-<>?#@;:|\\/,.[]{}").ToCharArray();

                // get maxwords
                // get max number of words per item
                int maxwords = DataUtils.GetSystemParameterInt(cb, "SYS_BAYESIAN_MAXWORDS", 250);

                // read all message content
                FileStream fStream = new FileStream(filename,System.IO.FileMode.Open, System.IO.FileAccess.Read);
                StreamReader sr = new StreamReader(fStream);
                PP_ImportColumn[] Importcolumns = ResolveImportColumns(sr.ReadLine());
                // Returning here still runs the finally block, so the table and progress window
                // are closed; the file reader is left open.
                if (!HasImportColumns(Importcolumns)) return false;

                ArrayList emails = ReadEmailStrings(sr.ReadToEnd(), Importcolumns.Length);
                sr.Close();
                fStream.Close();

                // init progress
                Progress.ShowStatus(emails.Count);

                // split into words
                foreach (string[] strEmailText in emails)
                {
                    Hashtable h = new Hashtable();

                    for (int i = 0; i < strEmailText.Length; i++)
                    {
                        if (i < Importcolumns.Length)
                        {
                            if (Importcolumns[i].bImport)
                            {
                                string s = strEmailText[i];
                                // HTML-looking fields get the attribute pass as well as the word
                                // pass below; both add to the same Hashtable, sharing the maxwords
                                // limit.
                                if (s.ToUpper().IndexOf("<HTML") != -1 || s.ToUpper().IndexOf("<BODY") != -1)
                                {
                                    if (s.Length > 0) HTMLPass(s, ref h, maxwords);
                                }

                                if (s.Length > 0)
                                {
                                    if (Importcolumns[i].ColName.Equals("SUBJECT"))
                                    {
                                        ContentPass(s, whitespaces, "sub*", ref h, maxwords);
                                    }
                                    else
                                    {
                                        ContentPass(s, whitespaces, "", ref h, maxwords);
                                    }
                                }
                            }
                        }
                    }

                    // Messages yielding no word are neither stored nor counted in the message
                    // totals, yet still advance the progress.
                    if (h.Count > 0)
                    {
                        // write to bayesian data
                        AddToBayesianFilter(Bayesian_DB, h, Legitimate);

                        // update counters
                        if (Legitimate)
                        {
                            DataUtils.SystemParameterIncrease(cb, "SYS_BAYESIAN_NOLEGMESSAGES");
                        }
                        else
                        {
                            DataUtils.SystemParameterIncrease(cb, "SYS_BAYESIAN_NOSPAMMESSAGES");
                        }
                    }

                    Progress.StepStatus();
                    if (Progress.Cancel) break;
                }

                return true;
            }
            catch (Exception e)
            {
                Progress.Hide();
                MessageBox.Show(ParentForm, ResourceUtils.GetString("PP4_ANTISPAM_BAYESIANIMPORT_ERROR", e.Message), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                Bayesian_DB.close();
                // close progress
                Progress.CloseIt();
            }
            return false;
        }

        /// <summary>
        /// Resolves the Importcolumns
        /// </summary>
        /// <param name="HeaderLine">Tab separated header line</param>
        /// <returns>Columns with their import flag</returns>
        private static PP_ImportColumn[] ResolveImportColumns(string HeaderLine)
        {
            ArrayList ac = new ArrayList();
            string strSplit;

            int CurPos = 0;
            int NextPos;

            do
            {
                // get position of tab
                NextPos = HeaderLine.IndexOf("\t", CurPos);

                strSplit = "";
                if (NextPos != -1)
                {
                    strSplit = HeaderLine.Substring(CurPos, NextPos - CurPos);
                    CurPos = NextPos + 1;
                }
                else
                {
                    strSplit = HeaderLine.Substring(CurPos);
                    CurPos = -1;
                }

                // Only these headers, in any case, mark a column for import; SUBJECT and BETREFF
                // are both imported, but only SUBJECT gets the "sub*" prefix in ImportCSV.
                ac.Add(new PP_ImportColumn(strSplit, 
                    (strSplit.ToUpper().Equals("IMPORT") || 
                    strSplit.ToUpper().Equals("SUBJECT") ||
                    strSplit.ToUpper().Equals("BODY") ||
                    strSplit.ToUpper().Equals("BETREFF") ||
                    strSplit.ToUpper().Equals("TEXT"))));

            } while (CurPos != -1);

            // Each column's position matches the field index in ReadEmailStrings' records, which
            // ImportCSV relies on to find the import flag.
            PP_ImportColumn[] IC_Columns = new PP_ImportColumn[ac.Count];
            for (int i = 0; i < ac.Count; i++) IC_Columns[i] = (PP_ImportColumn)ac[i];

            return IC_Columns;
        }


        private struct PP_ImportColumn
        {
            public string ColName;
            public bool bImport;

            public PP_ImportColumn(string Col, bool Import)
            {
                ColName = Col.ToUpper();
                bImport = Import;
            }

        }

        private static bool HasImportColumns(PP_ImportColumn[] Importcolumns)
        {
            foreach (PP_ImportColumn c in Importcolumns)
            {
                if (c.bImport) return true;
            }
            return false;
        }

        /// <summary>
        /// Reads email from input and devides them into single fields
        /// </summary>
        /// <param name="input">Tab separated content</param>
        /// <param name="ColumnCount">Number of fields per email</param>
        /// <returns>List of field arrays, one per email</returns>
        private static ArrayList ReadEmailStrings(string input, int ColumnCount)
        {
            StringBuilder sb = new StringBuilder();
            ArrayList OutputList = new ArrayList();
            ArrayList FieldList = new ArrayList();

            // remove double quotes
            input = input.Replace("\"\"", "");

            // Line ends become field separators, so a record's last field ends and the next record
            // begins; within quotes they become spaces like tabs do.
            input = input.Replace("\r\n", "\t");

            bool bJump = false;
            char aChar;
            foreach (char c in input)
            {
                aChar = c;

                if (aChar == '\t')
                {
                    if (!bJump)
                    {
                        // The field is added when its closing tab is read, so the text after the
                        // last tab is never added unless the input ends with a line break.
                        FieldList.Add(sb.ToString().Replace("\"", ""));
                        sb = new StringBuilder();

                        // A record is complete once it holds as many fields as the header has
                        // columns; trailing text short of a full record is dropped.
                        if (FieldList.Count == ColumnCount)
                        {
                            // add to output
                            OutputList.Add((string[])FieldList.ToArray(Type.GetType("System.String")));
                            FieldList.Clear();
                        }
                    }
                    else
                    {
                        sb.Append(" ");
                    }
                    continue;
                }


                // check for opening or closing quote
                if (sb.Length == 0)
                {
                    if (aChar == '\"')
                    {
                        bJump = true;
                    }
                }
                else
                {
                    if (aChar == '\"') bJump = false;
                }

                sb.Append(aChar);
            }

            return OutputList;
        }


        #endregion

        #region "Extract words from HTML"


        /// <summary>
        /// Extract words from HTML tags
        /// </summary>
        /// <param name="InputText">Email Text</param>
        /// <param name="words">Previous extracted words list (UPDATED)</param>
        /// <param name="MaxWords">Number of maximum words</param>
        private static void HTMLPass(string InputText, ref System.Collections.Hashtable words, int MaxWords)
        {       
            // remove CR, LF  and  TAB
            string strEmailText = MiscUtils.StripLineBreaks(InputText.ToLower(), " ");

            // initialse search position
            int CurrentPosition = 0;

            string tag = "";

            // search until done
            while (ExtractTag(strEmailText, out tag, ref CurrentPosition))
            {
                // increase search position
                CurrentPosition++;

                string tg;

                // check for "bgcolor=" and "color="
                if (ExtractTagValue(tag, "bgcolor", out tg))
                {
                    tg = "tag*" + tg;
                }
                else if (ExtractTagValue(tag, "color", out tg))
                {
                    tg = "tag*" + tg;
                }
                else if (ExtractTagValue(tag, "size", out tg))
                {
                    tg = "tag*" + tg;
                }
            

                // The value keeps its attribute name and "tag*" prefix, so "tag*color=red" counts
                // as 13 characters; anything of 6 characters or fewer, including an empty value
                // from a tag with none of the attributes, is skipped.
                if (tg.Length > 6 && tg.Length < 25)
                {
                    if (words.ContainsKey(tg))
                    {
                        // increase counter of that item
                        words[tg] = Convert.ToInt32(words[tg]) + 1;
                    }
                    else
                    {
                        // add this item
                        words.Add(tg, 1);
                    }

                    // check if max words reached
                    if (words.Count > MaxWords) return;
                }
            }
        }


        /// <summary>
        /// Extract Tag from TextString at offset given in "offset"
        /// The offset will adjusted to be positioned at the start of a "<" char
        /// If no tag is found, method returns false
        /// </summary>
        private static bool ExtractTag(string InputText, out string Tag, ref int offset)
        {
            Tag = "";
            // Tags are searched in the lowercased text from HTMLPass, so attribute names match in
            // lowercase only.
            int start = InputText.IndexOf("<", offset);
            if (start != -1)
            {
                // Tag found, search for end
                int endpos = InputText.IndexOf(">", start);
                if (endpos != -1)
                {
                    Tag = InputText.Substring(start, endpos - start + 1);
                    offset = start;
                    return true;
                }
            }
            return false;
        }


        private static bool ExtractTagValue(string tag, string find, out string tagvalue)
        {
            // reset tag value
            tagvalue = "";

            // find position in tag text
            int pos = tag.IndexOf(find);
            if (pos != -1)
            {
                // find next white space
                int endpos = tag.Substring(pos).IndexOfAny(" />".ToCharArray());
                if (endpos != -1)
                {
                    endpos += pos;
                    // extract value text
                    tagvalue = tag.Substring(pos, endpos - pos);
                    return true;
                }
            }
            return false;
        }

        #endregion

        #region "Extract words from Content"

        /// <summary>
        /// Read Words from Text
        /// </summary>
        /// <param name="InputText">Input Text</param>
        /// <param name="Whitespaces">Array with whitespace characters</param>
        /// <param name="words">Found words list (UPDATED)</param>
        /// <param name="MaxWords">Number of maximum words</param>
        private static void ContentPass(string InputText, char[] Whitespaces, string Prefix, ref Hashtable words, int MaxWords)
        {
              // remove CR, LF , TAB
            // enclose the text in separators so the first and last word are found as well
            string sep = Whitespaces.Length > 0 ? Whitespaces[0].ToString() : " ";
            string strEmailText = sep + MiscUtils.StripLineBreaks(InputText, " ") + sep;

            // initialse search position
            int LastPosition = -1;
            int CurrentPosition = 0;

            // loop and find all words until message is exhausted
            string strWord;
            // ExtractWord starts at the separator that closed the previous word, so that separator
            // opens the next word and adjacent words are not skipped.
            while (ExtractWord(strEmailText, Whitespaces, out strWord, ref CurrentPosition))
            {
                // Only words of 3 to 24 characters are counted; the prefix is not included in this
                // length.
                if (strWord.Length > 2 && strWord.Length < 25)
                {
                    if (words.ContainsKey(Prefix + strWord))
                    {
                        // increase counter of that item
                        words[Prefix + strWord] = Convert.ToInt32(words[Prefix + strWord]) + 1;
                    }
                    else
                    {
                        // add this item
                        words.Add(Prefix + strWord, 1);
                    }

                    // check if max words reached
                    if (words.Count > MaxWords) return;
                }

                // avoid endless loops if would match past ending deadlock
                if (LastPosition == CurrentPosition) break;
                // Stops once the offset reaches the end, and the LastPosition check above stops if
                // a call leaves the offset unmoved, so the loop always terminates.
                if (CurrentPosition >= strEmailText.Length) break;

                LastPosition = CurrentPosition;
            }
        }

        /// <summary>
        /// Extracts a word from the searchstring InputText starting at offset. 
        /// The result is stored in "word". The offset will be adjusted to the begining after the last found whitespace
        /// The code will search for a whitespace and accept anything between the two
        /// </summary>
        /// <param name="InputText">Inputtext</param>
        /// <param name="Whitespaces">Array with whitespaces</param>
        /// <param name="word">stores extracted word</param>
        /// <param name="offset">Counter for word search position</param>
        /// <returns>returns true if search should continue, returns false if no further searches are needed</returns>
        private static bool ExtractWord(string InputText, char[] Whitespaces, out string word, ref int offset)
        {
            // default value of word
            word = "";

            // search for first whitespace found in input string
            int startpos = InputText.IndexOfAny(Whitespaces, offset);
            if (startpos != -1)
            {
                // found first separator, now search for last searator
                int endpos = InputText.IndexOfAny(Whitespaces, startpos+1);
                if (endpos != -1)
                {
                    // found another separator sign, now extract word
                    if ((endpos - startpos)-1 > 0) word = InputText.Substring(startpos + 1, (endpos - startpos) - 1);

                    // prepare for next run
                    offset = endpos;

                    // there is a high chance to find another separator
                    return true;
                }
            }

            // no more separators, input is exhausted
            return false;
        }

        #endregion

        /// <summary>
        /// Write Wordlist to Database
        /// </summary>
        /// <param name="table_bayesian">Bayesian Data Table</param>
        /// <param name="words">Word List containing pairs of words and counters</param>
        /// <param name="Legitimate">true if Legitimate word list, false if Spamword list</param>
        private static void AddToBayesianFilter(Data4 table_bayesian, Hashtable words, bool Legitimate)
        {
            // get columns
            Field4 col_word = new Field4(table_bayesian, "WORD");
            Field4 col_word_hash = new Field4(table_bayesian, "WORD_HASH");
            Field4 col_currentlegitimatecount = new Field4(table_bayesian, "LEG_CNT");
            Field4 col_currentnonspamcount = new Field4(table_bayesian, "NON_CNT");


            // go tru all words and write to database if required
            foreach (DictionaryEntry entryc in words)
            {
                // check if found
                if (table_bayesian.seek(entryc.Key.ToString()) == 0)
                {
                    // found, update record
                    table_bayesian.lockAll();

                    // add Counter
                    if (Legitimate)
                    {
                        col_currentlegitimatecount.assignInt(col_currentlegitimatecount.getInt() + 1);
                    }
                    else
                    {
                        col_currentnonspamcount.assignInt(col_currentnonspamcount.getInt() + 1);
                    }

                    table_bayesian.unlock();
                }
                else
                {
                    // Word not in database, add new record
                    table_bayesian.lockAppend();
                    table_bayesian.appendStart();
                    table_bayesian.blank();

                    // The key is stored together with a trailing null character and its .NET
                    // string hash; the hash of a string is not guaranteed to be the same across
                    // runtimes or processes.
                    col_word.assign(entryc.Key.ToString() + "\x00");
                    col_word_hash.assignInt(entryc.Key.ToString().GetHashCode());

                    if (Legitimate)
                    {
                        col_currentlegitimatecount.assignInt(1);
                    }
                    else
                    {
                        col_currentnonspamcount.assignInt(1);
                    }

                    table_bayesian.append();
                    table_bayesian.unlock();

                }
            }

        }


        #region WebDAV Extraction
        public class CertPolicy : System.Net.ICertificatePolicy
        {
            public bool CheckValidationResult(ServicePoint srvPoint, X509Certificate certificate, WebRequest request, int certificateProblem)
            {
                // Accepts a server certificate only when no problem was reported.
                return certificateProblem == 0;
            }
        }




        public static bool ImportWebDAV(Form ParentForm, CodeBase.Code4 cb, string szPath, string szUserDomain, string szUsername, string szPassword, 
                bool UseNTLM, bool UseSSL, bool SearchSubFolders, bool Legitimate, out string ErrorMessage)
        {
            ErrorMessage = "";

            // init progress
            ProgressFormEx Progress = new ProgressFormEx(ParentForm, ResourceUtils.GetString("PP4_ANTISPAM_BAYESIANIMPORT_PROGRESS_IMPORTMESSAGES"), true);

            // The whole path is lowercased, including the folder part, before the scheme is
            // switched to match UseSSL.
            szPath = szPath.ToLower();

            if (UseSSL)
            {
                szPath = szPath.Replace("http://", "https://");
            }
            else
            {
                szPath = szPath.Replace("https://", "http://");                
            }


            Data4 Bayesian_DB = new Data4(cb, "PP4_BAYESIAN");
            if (cb.errorCode != 0)
            {
                Progress.CloseIt();
                cb.errorCode = 0;
                ErrorMessage = "Database error";
                return false;
            }

            Tag4 bayesian_tag = new Tag4(Bayesian_DB, "TAG_WORD");
            Bayesian_DB.select(bayesian_tag);

            // load Whitespaces
            char[] whitespaces = DataUtils.GetSystemParameter(cb, "SYS_BAYESIAN_WHITESPACES", " '`\"&*()+-<>?#@;:|\\/,.[]{}").ToCharArray();

            // get maxwords
            // get max number of words per item
            int maxwords = DataUtils.GetSystemParameterInt(cb, "SYS_BAYESIAN_MAXWORDS", 250);


            try
            {



                // read all message content
                ArrayList sItems = GetFolderItems(szPath, szUsername, szPassword, szUserDomain, SearchSubFolders, UseNTLM);

                // retry once if nothing was returned
                if (sItems.Count == 0)
                {
                    sItems = GetFolderItems(szPath, szUsername, szPassword, szUserDomain, SearchSubFolders, UseNTLM);
                }

                // init progress
                Progress.ShowStatus(sItems.Count);

                // split into words
                foreach (string eml in sItems)
                {
                    // Only item URLs ending in ".eml" are read; other items just advance the
                    // progress.
                    if (eml.ToUpper().EndsWith(".EML"))
                    {
                        try
                        {
                            string EmlText = GetEmailContent(eml, szUsername, szPassword, szUserDomain, UseNTLM);

                            CDO.IMessage msg = new CDO.MessageClass();
                            ADODB.Stream stream = msg.GetStream();
                            msg.AutoGenerateTextBody = true;
                            stream.Type = ADODB.StreamTypeEnum.adTypeText;
                            stream.WriteText(EmlText, ADODB.StreamWriteEnum.adWriteChar);
                            stream.Flush();
                            // Reassigning HTMLBody to itself is kept as it stands; the HTML body
                            // is read after this for the attribute pass.
                            msg.HTMLBody = msg.HTMLBody;

                            // Scan Message
                            Hashtable h = new Hashtable();

                            // The subject is read with the "sub*" prefix so its words are counted
                            // apart from identical body words.
                            if (msg.Subject.Length > 0) ContentPass(msg.Subject, whitespaces, "sub*", ref h, maxwords);
                            if (msg.HTMLBody.Length > 0) HTMLPass(msg.HTMLBody, ref h, maxwords);
                            if (msg.TextBody.Length > 0) ContentPass(msg.TextBody, whitespaces, "", ref h, maxwords);

                            if (h.Count > 0)
                            {
                                // write to bayesian data
                                AddToBayesianFilter(Bayesian_DB, h, Legitimate);

                                // update counters
                                if (Legitimate)
                                {
                                    DataUtils.SystemParameterIncrease(cb, "SYS_BAYESIAN_NOLEGMESSAGES");
                                }
                                else
                                {
                                    DataUtils.SystemParameterIncrease(cb, "SYS_BAYESIAN_NOSPAMMESSAGES");
                                }
                            }

                            stream = null;
                            msg = null;
                        }
                        catch
                        {
                        }
                    }
                    Progress.StepStatus();
                }
            }
            catch (Exception e)
            {
                // fatal error, return error message
                ErrorMessage = e.Message;
            }

            Bayesian_DB.close();
            // close progress
            Progress.CloseIt();

            // Success means no fatal error occurred; skipped messages do not count as failure, and
            // the WebDAV import cannot be cancelled from the progress window.
            return (ErrorMessage.Length == 0);

        }




        #endregion

        #region eml-File Extraction

        public static bool ImportEmlFiles(Form ParentForm, CodeBase.Code4 cb, string szPath, bool Legitimate, out string ErrorMessage)
        {
            ErrorMessage = "";

            // init progress
            ProgressFormEx Progress = new ProgressFormEx(ParentForm, ResourceUtils.GetString("PP4_ANTISPAM_BAYESIANIMPORT_PROGRESS_IMPORTMESSAGES"), true);


            Data4 Bayesian_DB = new Data4(cb, "PP4_BAYESIAN");
            if (cb.errorCode != 0)
            {
                Progress.CloseIt();
                cb.errorCode = 0;
                ErrorMessage = "Database error";
                return false;
            }

            Tag4 bayesian_tag = new Tag4(Bayesian_DB, "TAG_WORD");
            Bayesian_DB.select(bayesian_tag);

            // load Whitespaces
            char[] whitespaces = DataUtils.GetSystemParameter(cb, "SYS_BAYESIAN_WHITESPACES", " '`\"&*()+-<>?#@;:|\\/,.[]{}").ToCharArray();

            // get maxwords
            // get max number of words per item
            int maxwords = DataUtils.GetSystemParameterInt(cb, "SYS_BAYESIAN_MAXWORDS", 250);

            try
            {
                // Only the top folder is searched; the pattern matches ".eml" files regardless of
                // case on Windows.
                string[] sItems = Directory.GetFiles(szPath, @"*.EML");
                 
                 // init progress
                 Progress.ShowStatus(sItems.Length);

                // split into words
                foreach (string eml in sItems)
                {
                    try
                    {
                        // get message text from file
                        StreamReader sr = File.OpenText(eml);
                        string EmlText = sr.ReadToEnd();
                        sr.Close();

                        CDO.IMessage msg = new CDO.MessageClass();
                        ADODB.Stream stream = msg.GetStream();
                        msg.AutoGenerateTextBody = true;
                        stream.Type = ADODB.StreamTypeEnum.adTypeText;
                        stream.WriteText(EmlText, ADODB.StreamWriteEnum.adWriteChar);
                        stream.Flush();
                        msg.HTMLBody = msg.HTMLBody;

                        // Scan Message
                        Hashtable h = new Hashtable();

                        if (msg.Subject.Length > 0) ContentPass(msg.Subject, whitespaces, "sub*", ref h, maxwords);
                        if (msg.HTMLBody.Length > 0) HTMLPass(msg.HTMLBody, ref h, maxwords);
                        if (msg.TextBody.Length > 0) ContentPass(msg.TextBody, whitespaces, "", ref h, maxwords);

                        if (h.Count > 0)
                        {
                            // write to bayesian data
                            AddToBayesianFilter(Bayesian_DB, h, Legitimate);

                            // update counters
                            if (Legitimate)
                            {
                                DataUtils.SystemParameterIncrease(cb, "SYS_BAYESIAN_NOLEGMESSAGES");
                            }
                            else
                            {
                                DataUtils.SystemParameterIncrease(cb, "SYS_BAYESIAN_NOSPAMMESSAGES");
                            }
                        }

                        stream = null;
                        msg = null;
                    }
                    catch
                    {
                    }
                 
                    Progress.StepStatus();
                }
            }
            catch (Exception e)
            {
                // fatal error, return error message
                ErrorMessage = e.Message;
            }

            Bayesian_DB.close();
            // close progress
            Progress.CloseIt();

            return (ErrorMessage.Length == 0);
        }

        #endregion


    };
}
