using System.Windows.Forms;

namespace Xceed.Grid
{
	/// <summary>
	/// Summary description for ImageViewer.
	/// </summary>
	public class ImageViewer : ICellViewer 
	{
		private ImageList m_image = null;
		/// <summary>
		/// Shows an int cell value as the image at that index in the list.
		/// </summary>
		public ImageViewer(ImageList image)
		{
			m_image = image;
		}
		public ImageList Images
		{
			get
			{
				return m_image;
			}
		}
		//---------------------------------------------
		int Xceed.Grid.ICellViewer.GetFittedHeight(Cell cell,Xceed.Grid.AutoHeightMode mode) 
		{
			try
			{
				// Every image is taken to share the first image's size; an empty or null list
				// gives 0.
				return m_image.Images[0].Height;
			}
			catch {}
			return 0;
		}
		//---------------------------------------------
		int Xceed.Grid.ICellViewer.GetFittedWidth(Cell cell) 
		{
			// -1 leaves the width to the grid.
			return -1;
		}
		//---------------------------------------------
		bool Xceed.Grid.ICellViewer.PaintCellValue(Xceed.Grid.GridPaintEventArgs e,Xceed.Grid.Cell cell) 
		{
			int nImageWidth = 0;
			int nXDrawPosition = 0;
			//For accounting the fact that images may be in different sizes
			try 
			{
				nImageWidth = m_image.Images[0].Width; //Width of image
				// Centres horizontally, e.g. a 50-pixel cell and 16-pixel image gives x = 17 past the
				// cell's left edge; the image is stretched to the full cell height.
				nXDrawPosition = e.DisplayRectangle.X + (((Xceed.Grid.VisualGridElement)cell).DisplayRectangle.Width - nImageWidth)/2; //center
				if (m_image != null && cell.Value is int) // draw your image if any
				{
					// An index out of range draws nothing but still reports the cell as painted,
					// so it shows blank rather than the number.
					try {e.Graphics.DrawImage(m_image.Images[(int)cell.Value],nXDrawPosition,e.DisplayRectangle.Y,nImageWidth,e.DisplayRectangle.Height);}catch{}  
					return true; //just to stop
				}
			}
			catch {}
			// False lets the grid draw the value as usual, e.g. when it is not an int or the list
			// is empty.
			return false; //you still have to continue the drawing process...	
		}
		//---------------------------------------------
	}
	//===================================================================
	public class ImageViewerBool : ICellViewer 
	{
		private ImageList m_image = null;
		private int m_true = 0;
		private int m_false = 0;
		/// <summary>
		/// TrueNo and FalseNo are indexes into the image list for true and false values.
		/// </summary>
		public ImageViewerBool(ImageList image,int TrueNo,int FalseNo)
		{
			m_image = image;
			m_true = TrueNo;
			m_false = FalseNo;
		}
		public ImageList Images
		{
			get
			{
				return m_image;
			}
		}
		//---------------------------------------------
		int Xceed.Grid.ICellViewer.GetFittedHeight(Cell cell,Xceed.Grid.AutoHeightMode mode) 
		{
			try
			{
				return m_image.Images[0].Height;
			}
			catch {}
			return 0;
		}
		//---------------------------------------------
		int Xceed.Grid.ICellViewer.GetFittedWidth(Cell cell) 
		{
			return -1;
		}
		//---------------------------------------------
		bool Xceed.Grid.ICellViewer.PaintCellValue(Xceed.Grid.GridPaintEventArgs e,Xceed.Grid.Cell cell) 
		{
			int nImageWidth = 0; 
			int nXDrawPosition = 0;
			//For accounting the fact that images may be in different sizes
			try 
			{
				nImageWidth = m_image.Images[0].Width; //Width of image
				nXDrawPosition=e.DisplayRectangle.X + (((Xceed.Grid.VisualGridElement)cell).DisplayRectangle.Width - nImageWidth)/2; //center
				if (m_image != null && (cell.Value is bool)) // draw your image if any
				{
					// A bad index leaves the cell blank, with the grid's own drawing still
					// suppressed.
					try {e.Graphics.DrawImage(m_image.Images[(bool)cell.Value?m_true:m_false],nXDrawPosition,e.DisplayRectangle.Y,nImageWidth,e.DisplayRectangle.Height);}catch{}  
					return true; //just to stop
				}
			}
			catch {}
			return false; //you still have to continue the drawing process...	
		}
		//---------------------------------------------
		
	}
}
