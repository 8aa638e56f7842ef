/*
 * Grid data row that gives columns of type Button a drawn button cell showing "...". Clicking that
 * cell selects its row and starts editing the row's "EDIT" cell. The row and the cell each
 * override CreateInstance with a copy constructor so the grid can clone them from a template. The
 * button's pushed look is worked out from the live mouse state on every paint, so the mouse
 * handlers force an immediate repaint.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace Xceed.Grid
{
	public class CustomDataRow : DataRow	
	{
	
		public CustomDataRow() : base()
		{
		}
		
		protected CustomDataRow( CustomDataRow template ) : base( template )
		{
		}

		public CustomDataRow( RowSelector rowSelector ) : base( rowSelector )
		{
		}

		/// <summary>
		/// Only columns whose DataType is exactly Button get the button cell; all other columns
		/// keep the base cell.
		/// </summary>
		protected override Cell CreateCell( Column parentColumn )
		{
			if( parentColumn.DataType == typeof( Button ) )
				return new ButtonDataCell( parentColumn );

			return base.CreateCell( parentColumn );
		}

		protected override Row CreateInstance()
		{
			return new CustomDataRow( this );
		}

		private class ButtonDataCell : DataCell
		{
			protected ButtonDataCell( ButtonDataCell template ) : base( template )
			{
			}
	
			public ButtonDataCell( Column parentColumn ) : base ( parentColumn )
			{
			}

			protected override Cell CreateInstance()
			{
				return new ButtonDataCell( this );
			}
			
			//This handles the display.
			protected override void PaintForeground( GridPaintEventArgs e )
			{
				Rectangle rect = e.DisplayRectangle;
				rect.Inflate( -2, -2 ) ;
				
				// Drawn pushed only while the left button is held inside the button area, which is
				// inset 2 pixels from the cell; painting in that state also makes this row current
				// and the only selected row.
				if( Control.MouseButtons == MouseButtons.Left )
				{
					if( this.RectangleToScreen( rect ).Contains( Control.MousePosition ) )
					{
						this.GridControl.CurrentRow = this.ParentRow;
						this.GridControl.SelectedRows.Clear();
						this.GridControl.SelectedRows.Add(this.ParentRow);
						ControlPaint.DrawButton( e.Graphics, rect, ButtonState.Pushed ) ;
					}
					else
					{
						ControlPaint.DrawButton( e.Graphics, rect, ButtonState.Normal ) ;
					}
				}
				else
				{
					ControlPaint.DrawButton( e.Graphics, rect, ButtonState.Normal ) ;
				}

				SolidBrush brush = new SolidBrush( GetForeColorToPaint() ) ;
			
				try
				{
					rect = e.DisplayRectangle ;
					rect.Inflate( -2, -2 ) ;
 
					if( rect.Height > 0 && rect.Width > 0 )
						e.Graphics.DrawString( "...", this.Font, brush, rect ) ;
				}
				finally
				{
					if( brush != null )
						brush.Dispose() ;
				}
			}

			public override Borders Borders
			{
				get
				{
					return Borders.Empty ;
				}
			}

			protected override bool DefaultCanBeCurrent
			{
				get
				{
					return false ;
				}
			}

			/// <summary>
			/// Font height rounded up plus 4 pixels of padding, e.g. 13.2 gives 14 + 4 = 18.
			/// </summary>
			protected override int GetFittedDisplayHeight( AutoHeightMode mode, int cellDisplayWidth, Graphics graphics, bool printing )
			{
				return (int)Math.Ceiling(this.Font.GetHeight()) + 4 ;
			}

			protected override int GetFittedDisplayWidth( AutoWidthMode mode, Graphics graphics, bool printing )
			{
				return 20 ;
			}

			/// <summary>
			/// Invalidate plus Update repaints at once, so the pushed state follows the mouse.
			/// </summary>
			protected override void OnMouseDown( MouseEventArgs e )
			{
				this.Invalidate();
				this.GridControl.Update();
			}

			protected override void OnMouseUp( MouseEventArgs e )
			{
				this.Invalidate();
				this.GridControl.Update();
			}

			protected override void OnMouseEnter( EventArgs e )
			{
				this.Invalidate();
				this.GridControl.Update();
			}

			protected override void OnMouseLeave( EventArgs e )
			{
				this.Invalidate();
				this.GridControl.Update();
			}
	
			protected override void OnClick( EventArgs e )
			{	
				this.GridControl.CurrentRow = this.ParentRow;
				this.GridControl.SelectedRows.Clear();
				this.GridControl.SelectedRows.Add(this.ParentRow);

				// Any exception from looking up or editing the "EDIT" cell is swallowed, leaving
				// the row selected.
				try
				{
					((CellRow)(this.GridControl.CurrentRow as DataRow)).Cells["EDIT"].EnterEdit();
				}
				catch {}
				
			}
		}	
	}
}
