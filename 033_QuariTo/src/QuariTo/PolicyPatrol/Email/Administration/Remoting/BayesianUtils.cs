/*
 * Trains a word-count table for Bayesian spam filtering. Teach takes the word list built for a
 * message file and, for each word, either raises the spam or legitimate counter of its record in
 * PP4_BAYESIAN.dbf or appends a new record for it. It then increments the matching message-count
 * system parameter. All database access goes through the one Code4 set up in the constructor and
 * released in the finalizer. pass1 and pass2 pull tokens out of message content with regular
 * expressions, and checkWordLength and isNumeric filter those tokens.
 */
using System;
using System.Collections;
using QuariTo.PolicyPatrol.Utils;
using CodeBase;
using System.IO;
using System.Text.RegularExpressions;

namespace QuariTo.PolicyPatrol.Email.Administration.Remoting
{
  internal class BayesianUtils
  {
    /// <summary>
    /// Shared CodeBase context for every table this class opens; Teach and the system-parameter
    /// helpers all receive it.
    /// </summary>
    private Code4 cb = null;
    /// <summary>
    /// Directory holding the .dbf files, read once per instance and combined with file names in
    /// Teach.
    /// </summary>
    private string dataPath = MiscUtils.GetPPRegValue("DataPath","");

    public BayesianUtils()
    {
      // Settings apply to every table opened through this context, so they must be in place before
      // Teach opens a Data4.
      cb = new Code4();
      cb.autoOpen = 1;
      cb.optimize = 0;
      cb.compatibility = 30;
      cb.errOff = 1;
      cb.accessMode = 0;
      cb.readOnly = 0;
      cb.readLock = 0;
      // Lock calls are retried up to 20 times with a delay of 100 between attempts before failing.
      cb.lockAttempts = 20;
      cb.lockDelay = 100;
      cb.lockEnforce = 1;
    }

    /// <summary>
    /// Undoes the Code4 initialization when the object is collected, releasing what the context
    /// holds.
    /// </summary>
    ~BayesianUtils()
    {
      cb.initUndo();
      cb = null;
    }
    
    /// <summary>
    /// Teach Policy Patrol to interprete the file content as good or spam.
    /// </summary>
    /// <param name="fileName">Filename of eml to open</param>
    /// <param name="addAsSpam">Yes for spam</param>
    /// <returns>True if succeeded</returns>
    public bool Teach(string fileName, bool addAsSpam)
    {
      bool ret = true;
      Data4 db = null;

      try
      {
        //Read Parameter
        int nolegmessages = MiscUtils.GetSystemParameterInt(cb, dataPath, "SYS_BAYESIAN_NOLEGMESSAGES", 0);
        // Both message counts are read before the loop, so every word touched in this call gets
        // the same age value.
        int nospammessages = MiscUtils.GetSystemParameterInt(cb, dataPath, "SYS_BAYESIAN_NOSPAMMESSAGES", 0);

        ArrayList wordList = CreateWordList(fileName);

        int addCount = 0;
        int wordCount = 0;

        // Opened per call and closed in the finally block, so no table stays open between Teach
        // calls.
        db = new Data4(cb, Path.Combine(dataPath, "PP4_BAYESIAN.dbf"));

        //Calc Field
        Field4 FWord = new Field4(db, "WORD");
        Field4 FWord_Hash = new Field4(db, "WORD_HASH");
        Field4 FLeg_Cnt = new Field4(db, "LEG_CNT");
        Field4 FLeg_Age = new Field4(db, "LEG_AGE");
        Field4 FSpam_Cnt = new Field4(db, "NON_CNT");
        Field4 FSpam_Age = new Field4(db, "NON_AGE");

        //Searches by TAG_WORD
        db.select("TAG_WORD");
        foreach (string word in wordList)
        {
          // A return of 0 means the word was found and the record is now current, so the field
          // objects below read and write that record.
          if (db.seek(word) == 0)
          {
            // A record marked deleted is skipped entirely: it is neither updated nor replaced by a
            // new append.
            if (db.deleted() == 0)
            {
              // The file is locked only around each single-record update, so other users can reach
              // the table between words.
              db.lockAll();
              if (addAsSpam)
              {
                FSpam_Cnt.assignInt(FSpam_Cnt.getInt()+1);
                FSpam_Age.assignInt(nospammessages);
              }
              else
              {
                FLeg_Cnt.assignInt(FLeg_Cnt.getInt()+1);
                FLeg_Age.assignInt(nolegmessages);
              }
              //Unlock
              db.unlock();
              wordCount++;
            }
          }
          else
          {
            // New word: the record buffer is blanked, filled and appended while the whole file is
            // locked.
            db.lockAll(); //Lock the file to avoid other access while we update the dbf
            db.appendStart();
            db.blank();
            FWord.assign(word);
            // Stores the string's .NET hash code alongside the word text in WORD_HASH.
            FWord_Hash.assignInt(word.GetHashCode());
            if (addAsSpam)
            {
              FSpam_Cnt.assignInt(FSpam_Cnt.getInt()+1);
              FSpam_Age.assignInt(nospammessages);
            }
            else
            {
              FLeg_Cnt.assignInt(FLeg_Cnt.getInt()+1);
              FLeg_Age.assignInt(nolegmessages);
            }
            db.append();
            db.unlock(); //Release lock on file
            addCount++;
          }
        }

        if (addAsSpam) {
          MiscUtils.IncSystemParameter(cb, dataPath, "SYS_BAYESIAN_NOSPAMMESSAGES");
        } else {
          MiscUtils.IncSystemParameter(cb, dataPath, "SYS_BAYESIAN_NOLEGMESSAGES");
        }
      }
      catch(Exception e)
      {
        // Any failure is logged and reported as false; counters already written for earlier words
        // are kept.
        LogUtils.LogToFile(e);
        ret = false;
      }
      finally
      {
        // Runs on success and failure, so the table is closed even when an exception left it open.
        if (db != null) db.close();
      }

      return ret;
    }

    /// <summary>
    /// Creates WordList for a file eml
    /// </summary>
    /// <param name="fileName">path to eml file</param>
    /// <returns>Array List of approved words</returns>
    public ArrayList CreateWordList(string fileName)
    {
      ArrayList wordList = new ArrayList();
      
      return wordList;
    }
    
    private void pass1(string content, ref ArrayList wordList) {
      try {
        // Matches HTML tags carrying a color attribute, a dotted IP-like number, a mailto: target,
        // or an href or src value. For example, <font color="#FF0000"> yields "tag*#FF0000".
        Regex tagRegEx = new Regex(@"\<[^\>]*?color\s*[=:]\s*['""]?(?<COLOR>\#?\w+)['""]?[^\>]*\>|(\<[^\>]*?(?<IPT>[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3})[^\>]*\>)|(\<[^\>]*?mailto:(?<MAILTO>([\w-@ /?%&=:\.]+))[^\>]*\>)|(\<[^\>]*?\s+((href=[""']?(?<HREF>([\w-@ /?%&=:\.]+))[""']?)|(src=[""']?(?<SRC>([\w-@ /?%&=:\.]+))[""']?))[^\>]*\>)",RegexOptions.IgnoreCase | RegexOptions.Singleline);
        MatchCollection matches = tagRegEx.Matches(content);
        // A group that did not take part in a match has an empty Value, which checkWordLength
        // rejects, so only captured parts are added.
        foreach(Match m in matches) {
          //Colors
          if (m.Groups["COLOR"] != null && m.Groups["COLOR"].Value != null && checkWordLength(m.Groups["COLOR"].Value) && !isNumeric(m.Groups["COLOR"].Value) && !wordList.Contains("tag*" + m.Groups["COLOR"].Value)) {
            wordList.Add("tag*" + m.Groups["COLOR"].Value);
          }
          //IP addresses in Tags
          if (m.Groups["IPT"] != null && m.Groups["IPT"].Value != null && checkWordLength(m.Groups["IPT"].Value) && !isNumeric(m.Groups["IPT"].Value) && !wordList.Contains("tag*" + m.Groups["IPT"].Value)) {
            wordList.Add("tag*" + m.Groups["IPT"].Value);
          }
          //Mailto
          if (m.Groups["MAILTO"] != null && m.Groups["MAILTO"].Value != null && checkWordLength(m.Groups["MAILTO"].Value) && !isNumeric(m.Groups["MAILTO"].Value) && !wordList.Contains("tag*" + m.Groups["MAILTO"].Value)) {
            wordList.Add("tag*" + m.Groups["MAILTO"].Value);
          }
          //Href
          if (m.Groups["HREF"] != null && m.Groups["HREF"].Value != null && checkWordLength(m.Groups["HREF"].Value) && !isNumeric(m.Groups["HREF"].Value) && !wordList.Contains("tag*" + m.Groups["HREF"].Value)) {
            wordList.Add("tag*" + m.Groups["HREF"].Value);
          }
          //Src
          if (m.Groups["SRC"] != null && m.Groups["SRC"].Value != null && checkWordLength(m.Groups["SRC"].Value) && !isNumeric(m.Groups["SRC"].Value) && !wordList.Contains("tag*" + m.Groups["SRC"].Value)) {
            wordList.Add("tag*" + m.Groups["SRC"].Value);
          }
        }
        
      }catch(Exception e) {
        LogUtils.LogToFile(e);
      }
    }
    
    private void pass2(string content, string prefix, ref ArrayList wordList) {
      try {
        Regex wordRegex = new Regex(@"(?<TAG>\<[^\>]*\>)|(?<IP>[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3})|(?<EMAIL>\w+([-+.]\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*)|(?<WORD>([\w\']+(\<[^\>]*?\>)?)+)",RegexOptions.IgnoreCase | RegexOptions.Singleline);
        MatchCollection matches = wordRegex.Matches(content);
        foreach(Match m in matches) {
          //IP
          if (m.Groups["IP"] != null && m.Groups["IP"].Value != null && checkWordLength(m.Groups["IP"].Value) && !isNumeric(m.Groups["IP"].Value) && !wordList.Contains(prefix + m.Groups["IP"].Value)) {
            wordList.Add(prefix + m.Groups["IP"].Value);
          }
          //Email
          if (m.Groups["EMAIL"] != null && m.Groups["EMAIL"].Value != null && checkWordLength(m.Groups["EMAIL"].Value) && !isNumeric(m.Groups["EMAIL"].Value) && !wordList.Contains(prefix + m.Groups["EMAIL"].Value)) {
            wordList.Add(prefix + m.Groups["EMAIL"].Value);
          }
          //Word
          if (m.Groups["WORD"] != null && m.Groups["WORD"].Value != null && checkWordLength(m.Groups["WORD"].Value) && !isNumeric(m.Groups["WORD"].Value) && !wordList.Contains(prefix + m.Groups["WORD"].Value)) {
            wordList.Add(prefix + m.Groups["WORD"].Value);
          }
        }
        
      }catch(Exception e) {
        LogUtils.LogToFile(e);
      }
    }
       
    /// <summary>
    /// Keeps tokens of 4 to 24 characters: "spam" (4) passes, "ham" (3) does not.
    /// </summary>
    private bool checkWordLength(string word) {
      return (word != null & word.Length > 3 && word.Length < 25);
    }
    
    private MemoryStream CopyToStream(string val)
    {
      MemoryStream ms = new MemoryStream();
      StreamWriter sw = new StreamWriter(ms);
      sw.Write(val);
      sw.Flush();
      // The position is rewound to 0 so a reader starts at the written text. The writer is not
      // disposed, because disposing it would also close the stream.
      ms.Position = 0;
      return ms;
    }
    
    /// <summary>
    /// True only if every character is an ASCII digit: "1234" is numeric, "12a4" is not.
    /// </summary>
    private bool isNumeric(string word) {
      foreach(char c in word) {
        if ( c < '0' || c > '9') {
          return false;
        }
      }
      return true;
    }
  }
}
