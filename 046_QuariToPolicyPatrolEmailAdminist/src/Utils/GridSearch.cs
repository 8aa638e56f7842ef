namespace QuariTo.PolicyPatrol.Email.Administration.Utils
{
	//---------------------------------------------------------------------------
	/// <summary>
	/// Implements an incremental search for grids.
	/// </summary>
	/// <remarks>
	/// As the user types characters, this class searches the grid looking for
	/// rows that match the user input.
	/// 
	/// It is intended to be used with the KeyPress event. The accumulated
	/// characters are reset once the user stops typing for a second.
	/// </remarks>
	public class GridSearch
	{
		private Xceed.Grid.GridControl grid = null;						// the grid we're searching
		private string searchCol = "";									// column we're searching for
		private System.Windows.Forms.Timer resetTimer = null;			// timer that resets string each second

		// searchString
		private string searchString = "";

		//-----------------------------------------------------------------------
		/// <summary>
		/// Class constructor.
		/// </summary>
		/// <param name="Grid">Grid we are searching.</param>
		/// <param name="SearchColumn">Column name to search.</param>
		public GridSearch(Xceed.Grid.GridControl Grid, string SearchColumn)
		{
			// init vars
			this.grid = Grid;
			this.searchCol = SearchColumn;
			// create a 1 second timer that resets our search string
			this.resetTimer = new System.Windows.Forms.Timer();
			this.resetTimer.Interval = 1000;
			this.resetTimer.Tick += new System.EventHandler(this.resetTimer_Tick);
			// Runs even when idle; a tick with nothing typed just clears an already empty string.
			this.resetTimer.Enabled = true;			// always running
		} // function

		//-----------------------------------------------------------------------
		/// <summary>
		/// Once the timer fires, the user has stopped typing for 1s, reset string.
		/// </summary>
		private void resetTimer_Tick(object sender, System.EventArgs e)
		{
			// Runs only after a full interval with no key, because DoSearch stops and restarts the
			// timer on every key press.
			this.searchString = "";
		} // function

		//-----------------------------------------------------------------------
		/// <summary>
		/// Gets the current search string, which is the characters being
		/// accumulated for the search.
		/// </summary>
		public string SearchString
		{
			get
			{
				return this.searchString;
			}
		} // function

		//-----------------------------------------------------------------------
		/// <summary>
		/// Call this in the KeyPress event and pass in the Key pressed.
		/// </summary>
		/// <remarks>
		/// Call this in the KeyPress handler and pass in the Key.
		/// </remarks>
		/// <param name="newKey">New Key that's been pressed.</param>
		public void DoSearch(char newKey)
		{
			// stop timer
			this.resetTimer.Stop();
			// Lowercased so that, with the lowercased cell text, matching ignores case. Keys
			// accumulate: typing "a" then "B" searches for "ab". A key that matches no row is
			// still kept.
			this.searchString += newKey.ToString().ToLower();
			
			Xceed.Grid.Collections.ReadOnlyDataRowList rows = this.grid.GetSortedDataRows(false);
			foreach ( Xceed.Grid.DataRow aRow in rows)
			{
				// The first row in sorted order whose text starts with the accumulated string
				// wins. If none matches, the selection and scroll position stay as they were.
				if (System.Convert.ToString(aRow.Cells[this.searchCol].Value).ToLower().StartsWith(this.searchString))
				{
					// The selection, current row and scroll changes are made together between
					// BeginInit and EndInit.
					this.grid.BeginInit();
					this.grid.SelectedRows.Clear();
					this.grid.SelectedRows.Add(aRow);
					this.grid.CurrentRow = aRow;
					// Scrolls so the match becomes the top visible row.
					this.grid.FirstVisibleRow = aRow;
					this.grid.EndInit();
					// little hack to refresh the row - nothing else works
					this.grid.Width += 1;
					// Stop at the first match so only one row is selected.
					break;
				} // if
			} // foreach
			// Re-start timer
			this.resetTimer.Start();
		} // function
	} // class
} // namespace
