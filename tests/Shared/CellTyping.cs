// Typing into a grid's open cell editor, shared by the test projects whose dialogs hold entry grids
// (linked into each): the text goes into the editor, then a key goes through the editor's key
// handling as Windows Forms routes a pressed key (the grid, then the form's AcceptButton and tab order).
using System;
using System.Linq;
using System.Windows.Forms;
using Xceed.Grid;

namespace Shared.Tests
{
	public static class CellTyping
	{
		/// <summary>Types text into the grid's open cell editor, then presses key in it.</summary>
		public static void Type(GridControl grid, string text, Keys key)
		{
			Control editor = grid.Controls.OfType<TextBox>().Single();
			editor.Text = text;
			Message down = Message.Create(editor.Handle, 0x100, (IntPtr)(int)key, IntPtr.Zero);
			editor.PreProcessMessage(ref down);
		}
	}
}
