// Stand-in for ADODB.Fields / ADODB.Field (ADO's field collection): the base that the Recordset's
// columns and the CDO stand-in's message fields share.
using System;

namespace ADODB
{
	public abstract class Field
	{
		public abstract object Value { get; set; }
	}

	public abstract class Fields
	{
		public abstract Field this[object Index] { get; }

		public virtual void Append(string Name, DataTypeEnum Type, int DefinedSize, FieldAttributeEnum Attrib, object FieldValue)
		{
			throw new InvalidOperationException("Operation is not allowed in this context.");
		}

		public virtual void Update()
		{
			throw new InvalidOperationException("Operation is not allowed in this context.");
		}

		public virtual void Resync(ResyncEnum ResyncValues)
		{
			throw new InvalidOperationException("Operation is not allowed in this context.");
		}
	}
}
