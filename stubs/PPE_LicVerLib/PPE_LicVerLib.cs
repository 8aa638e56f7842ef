// Stand-in for PPE_LicVerLib, the licence serial validator. It holds the serials it is given and
// refuses all of them: no serial is valid, no licence is found, the user count is 0. Whatever the
// serial, date or setting, no check passes it; the other outputs are left as the caller set them.
namespace PPE_LicVerLib
{
	using System;
	using System.Collections;
	using System.Runtime.InteropServices;

	[ComImport, Guid("0E3A7C52-4B6F-4D1A-9C7E-2F5B8D1A6E01"), CoClass(typeof(LicenseListClass))]
	public interface LicenseList
	{
		short Count { get; }
		void Add(string Serial);
		string get_Serial(short Index);
	}

	public class LicenseListClass : LicenseList
	{
		private ArrayList g_serials = new ArrayList();

		public virtual short Count
		{
			get { return (short)g_serials.Count; }
		}

		public virtual void Add(string Serial)
		{
			g_serials.Add(Serial);
		}

		public virtual string get_Serial(short Index)
		{
			return (string)g_serials[Index];
		}
	}

	[ComImport, Guid("0E3A7C52-4B6F-4D1A-9C7E-2F5B8D1A6E02"), CoClass(typeof(ValidatorClass))]
	public interface Validator
	{
		void Validate(LicenseList Licenses, short Index, ref bool Valid, ref string Product, ref short LicenseType, ref int Users, ref string Expires, ref bool Flag1, ref bool Flag2, ref bool Flag3, ref bool Flag4, ref bool Flag5);
		void AnyValidLicense(LicenseList Licenses, ref bool Valid, ref string Product, ref short Value1, ref int Users, ref bool Flag1, ref bool Flag2, ref bool Flag3);
	}

	public class ValidatorClass : Validator
	{
		/// <summary>
		/// The serial at Index is invalid: Valid is false and Users 0.
		/// </summary>
		public virtual void Validate(LicenseList Licenses, short Index, ref bool Valid, ref string Product, ref short LicenseType, ref int Users, ref string Expires, ref bool Flag1, ref bool Flag2, ref bool Flag3, ref bool Flag4, ref bool Flag5)
		{
			Valid = false;
			Users = 0;
		}

		/// <summary>
		/// No serial of the list is valid: Valid is false and Users 0.
		/// </summary>
		public virtual void AnyValidLicense(LicenseList Licenses, ref bool Valid, ref string Product, ref short Value1, ref int Users, ref bool Flag1, ref bool Flag2, ref bool Flag3)
		{
			Valid = false;
			Users = 0;
		}
	}
}
