/*
 * Holds six values set once in the constructor and exposes them through read-only properties.
 * Nothing in the class changes them later, so an instance keeps the values it was built with.
 */
namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	public class PP_UpgradeCategoryItem
	{
		/// <summary>
		/// Each argument is copied straight into its matching field, with no checks; null strings
		/// are kept as given.
		/// </summary>
		public PP_UpgradeCategoryItem(string Table, string Column, int ID, string Query, string Sort, string RetCol)
		{
			table = Table;
			col = Column;
			id = ID;
			query = Query;
			sort = Sort;
			retcol = RetCol;
		}

		public string Table { get { return table; } }
		public string Column { get { return col; } }
		public int ID { get { return id; } }
		public string Query { get { return query; } }
		public string Sort { get { return sort; } }
		public string RetCol { get { return retcol; } }

		private string table;
		private string col;
		private int id;
		private string query;
		private string sort;
		private string retcol;
	}
}
