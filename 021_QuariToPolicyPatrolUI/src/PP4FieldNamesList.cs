/*
 * Groups field names by category: a hashtable maps each category name to a SortedList, created on
 * first use, whose keys and values are the same item string, so each category's items stay sorted
 * and unique.
 */
using System.Windows.Forms;

namespace QuariTo.PolicyPatrol.UI
{
	public class PP4FieldNamesList
	{
		private System.Collections.Hashtable fieldcategories = null;
		public PP4FieldNamesList()
		{
			this.fieldcategories = new System.Collections.Hashtable();
		}

		public System.Collections.Hashtable FieldCategories
		{
			get {return this.fieldcategories;}
		}

		public void AddCategory(string Name)
		{
			// An existing category is left as is, keeping its items.
			if(!this.fieldcategories.ContainsKey(Name))
			{
				this.fieldcategories.Add(Name,new System.Collections.SortedList());
			}
		}

		public void AddCategoryItem(string Name,string Item)
		{
			if(!this.fieldcategories.ContainsKey(Name))
			{
				this.fieldcategories.Add(Name,new System.Collections.SortedList());
			}

			// Adding an existing item again does nothing, because SortedList.Add would throw on a
			// duplicate key.
			if(!((System.Collections.SortedList)this.fieldcategories[Name]).ContainsKey(Item))
			{
				((System.Collections.SortedList)this.fieldcategories[Name]).Add(Item,Item);
			}
		}
	}
}
