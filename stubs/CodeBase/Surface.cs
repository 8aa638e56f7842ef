// Stand-in for the CodeBase client library and its database server (s4service): first member surface.
using System;

namespace CodeBase
{
	public enum ERROR4CODE { r4success = 0 }

	public class Error4
	{
		public int throwError(int errCode, int extraInfo) { throw new NotImplementedException(); }
	}

	public class Code4
	{
		public int errorCode;
		public int autoOpen, optimize, compatibility, errOff, accessMode, readOnly, readLock, lockAttempts, lockDelay, lockEnforce, errDefaultUnique, memStartBlock, singleOpen;
		public int connect(string serverId, string processId, string userName, string password, string protocol) { throw new NotImplementedException(); }
		public int closeAll() { throw new NotImplementedException(); }
		public int initUndo() { throw new NotImplementedException(); }
		public int cod() { throw new NotImplementedException(); }
	}

	public class Data4
	{
		public Data4() { }
		public Data4(int handle) { }
		public Data4(Code4 code, string name) { }
		public string alias { get { throw new NotImplementedException(); } }
		public int open(ref Code4 code, string name) { throw new NotImplementedException(); }
		public int create(ref Code4 code, string name, ref Field4info fields) { throw new NotImplementedException(); }
		public int create(ref Code4 code, string name, ref Field4info fields, ref Tag4info tags) { throw new NotImplementedException(); }
		public int close() { throw new NotImplementedException(); }
		public int isValid() { throw new NotImplementedException(); }
		public int dat() { throw new NotImplementedException(); }
		public int getErrorCode() { throw new NotImplementedException(); }
		public int top() { throw new NotImplementedException(); }
		public int skip() { throw new NotImplementedException(); }
		public int skip(int n) { throw new NotImplementedException(); }
		public int go(int recNo) { throw new NotImplementedException(); }
		public int eof() { throw new NotImplementedException(); }
		public int recNo() { throw new NotImplementedException(); }
		public int recCount() { throw new NotImplementedException(); }
		public int appendStart() { throw new NotImplementedException(); }
		public void blank() { throw new NotImplementedException(); }
		public int append() { throw new NotImplementedException(); }
		public void deleteRec() { throw new NotImplementedException(); }
		public int deleted() { throw new NotImplementedException(); }
		public int pack() { throw new NotImplementedException(); }
		public int zap() { throw new NotImplementedException(); }
		public int memoCompress() { throw new NotImplementedException(); }
		public int reindex() { throw new NotImplementedException(); }
		public int lockAll() { throw new NotImplementedException(); }
		public int lockAppend() { throw new NotImplementedException(); }
		public int unlock() { throw new NotImplementedException(); }
		public void select(string tagName) { throw new NotImplementedException(); }
		public void select(Tag4 tag) { throw new NotImplementedException(); }
		public int seek(string key) { throw new NotImplementedException(); }
		public int seek(double key) { throw new NotImplementedException(); }
		public int seekNext(string key) { throw new NotImplementedException(); }
		public int seekNext(double key) { throw new NotImplementedException(); }
		public short numFields() { throw new NotImplementedException(); }
	}

	public class Field4
	{
		public Field4() { }
		public Field4(Data4 data, string name) { }
		public Field4(Data4 data, int j) { }
		public string name() { throw new NotImplementedException(); }
		public char type() { throw new NotImplementedException(); }
		public int len() { throw new NotImplementedException(); }
		public string str() { throw new NotImplementedException(); }
		public int getInt() { throw new NotImplementedException(); }
		public void assign(string value) { throw new NotImplementedException(); }
		public void assignUnicode(string value) { throw new NotImplementedException(); }
		public void assignInt(int value) { throw new NotImplementedException(); }
		public void assignDouble(double value) { throw new NotImplementedException(); }
	}

	public class Field4memo : Field4
	{
		public Field4memo(Data4 data, string name) { }
		public Field4memo(Data4 data, int j) { }
	}

	public class Field4info
	{
		public Field4info(ref Code4 code) { }
		public Field4info(Data4 data) { }
		public int add(string name, char type, int len, int dec) { throw new NotImplementedException(); }
		public int add(string name, char type, int len, int dec, ushort nulls) { throw new NotImplementedException(); }
	}

	public class Tag4info
	{
		public Tag4info(Code4 code) { }
		public Tag4info(Data4 data) { }
		public int add(string name, string expr, string filter, short unique, ushort descend) { throw new NotImplementedException(); }
	}

	public class Tag4
	{
		public Tag4() { }
		public Tag4(Data4 data, string name) { }
		public void initFirst(Data4 data) { throw new NotImplementedException(); }
		public void initNext() { throw new NotImplementedException(); }
		public int isValid() { throw new NotImplementedException(); }
		public string alias() { throw new NotImplementedException(); }
	}

	public class Relate4set
	{
		public Relate4set(Data4 master) { }
		public int querySet(string expr) { throw new NotImplementedException(); }
		public int sortSet(string expr) { throw new NotImplementedException(); }
		public int top() { throw new NotImplementedException(); }
		public int bottom() { throw new NotImplementedException(); }
		public int skip() { throw new NotImplementedException(); }
		public int skip(int n) { throw new NotImplementedException(); }
		public int eof() { throw new NotImplementedException(); }
		public int count() { throw new NotImplementedException(); }
		public void free() { throw new NotImplementedException(); }
	}
}
