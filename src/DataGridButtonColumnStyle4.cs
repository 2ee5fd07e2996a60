/*
 * Draws a column of image buttons in a Windows Forms DataGrid and turns clicks on them into calls
 * of the supplied IntDelegate callbacks, passing the row's EmployeeID. A cell whose ButtonCell2
 * value is Hire shows one button, and one that is Other shows a promote and a terminate button.
 * Paint draws only rows that are neither under the pointer nor pressed. The grid's mouse handlers,
 * hooked in SetDataGridInColumn, redraw the hovered, pressed and released states straight onto the
 * grid through DrawImage. They share m_iCurrentRow, set on every MouseMove, with m_oMouseDown for
 * the pressed button and m_oActivated for the hovered one, so a press counts only after a move has
 * placed the pointer on this column.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace InstantHR
{
	public class DataGridButtonColumnStyle4 : System.Windows.Forms.DataGridColumnStyle
	{    
		/// <summary>
		/// Image height plus a 2-pixel margin above and below, used as both the minimum and the
		/// preferred row height.
		/// </summary>
		private int m_iPreferredHeight;
		private int m_iWidth;
		/// <summary>
		/// Set by SetDataGridInColumn; GetCell and DrawImage use it, so they can only run once the
		/// column belongs to a grid.
		/// </summary>
		public System.Windows.Forms.DataGrid m_oGrid = null;
		/// <summary>
		/// Row under the pointer when it is inside this column, otherwise -1; only grid_MouseMove
		/// and grid_MouseUp write it.
		/// </summary>
		public int m_iCurrentRow = -1;
	
		/// <summary>
		/// Every instance loads its own bitmaps from embedded resources when it is constructed; the
		/// hire inactive and up states share one resource.
		/// </summary>
		private System.Drawing.Image m_oHireInactiveImage = GetImage("Images.hireUpButton.bmp");
		private System.Drawing.Image m_oHireUpImage = GetImage("Images.hireUpButton.bmp");
		private System.Drawing.Image m_oHireDnImage = GetImage("Images.hireDnButton.bmp");
		private System.Drawing.Image m_oFireInactiveImage = GetImage("Images.terminate.bmp");
		private System.Drawing.Image m_oFireUpImage = GetImage("Images.terminateUp.bmp");
		private System.Drawing.Image m_oFireDnImage = GetImage("Images.terminateDn.bmp");
		private System.Drawing.Image m_oPromoteInactiveImage = GetImage("Images.promote.bmp");
		private System.Drawing.Image m_oPromoteUpImage = GetImage("Images.promoteUp.bmp");
		private System.Drawing.Image m_oPromoteDnImage = GetImage("Images.promoteDn.bmp");

		/// <summary>
		/// Each callback is invoked with the EmployeeID of the clicked row's ButtonCell2.
		/// </summary>
		private ApexBaseClasses.IntDelegate m_oOnHireClick;
        private ApexBaseClasses.IntDelegate m_oOnFireClick;
        private ApexBaseClasses.IntDelegate m_oOnPromoteClick;

		/// <summary>
		/// An empty Rect here means no button is held down; the handlers test IsEmpty rather than a
		/// separate flag.
		/// </summary>
		private MouseDownObject m_oMouseDown = new MouseDownObject();
		private ActivatedObject m_oActivated = new ActivatedObject();

		/// <summary>
		/// Raised is true while the pointer has been dragged off the pressed button, so moving back
		/// draws the down image just once.
		/// </summary>
		private class MouseDownObject
		{
			public System.Drawing.Rectangle Rect = System.Drawing.Rectangle.Empty;
			public Int32 Row;
			public bool Raised;
			public Image UpImage;
			public Image DnImage;	
			public Image InactiveImage;
			public ApexBaseClasses.IntDelegate OnClick;
		}

		/// <summary>
		/// Remembers the promote or terminate button drawn in its hover image, so its inactive
		/// image can be restored when the pointer leaves.
		/// </summary>
		private class ActivatedObject
		{
			public System.Drawing.Rectangle Rect = System.Drawing.Rectangle.Empty;
			public Image InactiveImage;
		}

		public DataGridButtonColumnStyle4(string mappingName, ApexBaseClasses.IntDelegate onHireClick, ApexBaseClasses.IntDelegate onFireClick, ApexBaseClasses.IntDelegate onPromoteClick) : base()
		{			
			MappingName = mappingName;
			// For example, a 60x20 hire image gives a column width of 64 and a row height of 24.
			Width = m_oHireUpImage.Width + 4;
			m_iWidth = m_oHireUpImage.Width + 4;
			m_iPreferredHeight = m_oHireUpImage.Height + 4;

			m_oOnHireClick = onHireClick;
			m_oOnFireClick = onFireClick;
			m_oOnPromoteClick = onPromoteClick;
		}
		
		/// <summary>
		/// Builds the resource name as "InstantHR." plus path. Red pixels become transparent, so
		/// the images' red background takes on whatever fill is drawn beneath them.
		/// </summary>
		private static Image GetImage(string path)
		{
			System.Reflection.Assembly oAssembly = System.Reflection.Assembly.GetExecutingAssembly();
			System.IO.Stream oStream = oAssembly.GetManifestResourceStream("InstantHR." + path);
			System.Drawing.Bitmap image = new System.Drawing.Bitmap(oStream);										  
			image.MakeTransparent(Color.Red);
			return image;
		}		

		protected override Size GetPreferredSize(Graphics g, object value)
		{
			return new Size(m_iWidth, m_iPreferredHeight);
		}

		protected override int GetMinimumHeight()
		{
			return m_iPreferredHeight;
		}

		protected override int GetPreferredHeight(Graphics g, object value)
		{
			return m_iPreferredHeight;
		}

		/// <summary>
		/// Abort, Commit and Edit do nothing: the cell never enters edit mode, and a commit always
		/// succeeds.
		/// </summary>
		protected override void Abort(int rowNum)
		{
		}

		protected override bool Commit(System.Windows.Forms.CurrencyManager source, int rowNum)
		{
			return true;
		}

		protected override void Edit(CurrencyManager source, int rowNum, Rectangle bounds, bool readOnly, string instantText, bool cellIsVisible)
		{
		}

		protected override void Paint(System.Drawing.Graphics g, System.Drawing.Rectangle bounds, CurrencyManager source, int rowNum)
		{
			// Both shorter overloads end in the seven-argument Paint, which does the drawing.
			this.Paint(g, bounds, source, rowNum, false);
		}

		protected override void Paint(System.Drawing.Graphics g, System.Drawing.Rectangle bounds, CurrencyManager source, int rowNum, bool alignToRight)
		{
			this.Paint(g, bounds, source, rowNum, Brushes.Red, Brushes.Blue, alignToRight);
		}		

		protected override void Paint(System.Drawing.Graphics g, System.Drawing.Rectangle bounds, CurrencyManager source, int rowNum, Brush backBrush, Brush foreBrush, bool alignToRight)
		{			
			// Rows under the pointer or holding an active press are left to the mouse handlers, so
			// a grid repaint does not draw the resting image over a hover or down image.
			if (rowNum != m_iCurrentRow && (m_oMouseDown.Rect.IsEmpty || rowNum != m_oMouseDown.Row))
			{
                ButtonCell2 obCell = GetCell(rowNum);
				
				System.Drawing.Rectangle r = bounds;				
                g.FillRectangle(backBrush, r);

				// The 2-pixel offset matches the 4 pixels added to the width and height in the
				// constructor.
				r.Offset(2, 2);
                if (obCell.Buttons == CellButtonsEnum.Hire)
				{
					r.Width   = m_oHireUpImage.Width;
					r.Height  = m_oHireUpImage.Height;
					g.DrawImage(m_oHireUpImage, r);
				}
                else if (obCell.Buttons == CellButtonsEnum.Other)
				{
					// The pair sits 18 pixels apart, 16 for the button plus a 2-pixel gap; cell
					// bounds at (100,40) put promote at (102,42) and terminate at (120,42).
					r.Width   = 16;
					r.Height  = 16;
					g.DrawImage(m_oPromoteInactiveImage, r);
					r.Offset(18, 0);
					g.DrawImage(m_oFireInactiveImage, r);
				}
			}
		}

        private ButtonCell2 GetCell(int row)
        {
            // Reads the value through the currency manager of the grid's current DataSource, not
            // the one passed to Paint; the cast throws if the column value is not a ButtonCell2.
            CurrencyManager obCurrencyMgr = (CurrencyManager)m_oGrid.BindingContext[m_oGrid.DataSource];
            return (ButtonCell2)(base.GetColumnValueAtRow(obCurrencyMgr, row));
        }

		protected override void SetDataGridInColumn(DataGrid grid)
		{
			// Only the first grid is taken, so the handlers are never attached twice.
			if (grid != null && m_oGrid == null)
			{
				m_oGrid = grid;
				grid.MouseDown += new MouseEventHandler(grid_MouseDown);
				grid.MouseMove += new MouseEventHandler(grid_MouseMove);
				grid.MouseUp += new MouseEventHandler(grid_MouseUp);
			}
		}

		private void grid_MouseUp(object sender, MouseEventArgs e)
		{
			if (m_iCurrentRow >= 0)
			{
				Rectangle MouseUpPos = new Rectangle(e.X, e.Y, 1, 1);

				// A click needs the release to fall inside the pressed rectangle. The state is
				// cleared before OnClick runs, so the callback sees no press in progress.
				if (m_oMouseDown.Rect.Contains(MouseUpPos))
				{
					DrawImage(m_oMouseDown.InactiveImage, m_oMouseDown.Rect);
					ButtonCell2 obCell = GetCell(m_iCurrentRow);
					m_iCurrentRow      = -1;
					m_oMouseDown.Rect  = Rectangle.Empty;
                    m_oMouseDown.OnClick(obCell.EmployeeID);
				}
			}

			// Ends any press, even one released off this column: a button not clicked is drawn
			// inactive.
			if (!m_oMouseDown.Rect.IsEmpty)
			{
				DrawImage(m_oMouseDown.InactiveImage, m_oMouseDown.Rect);
			}
			m_oMouseDown.Rect = Rectangle.Empty;
		}

		private void grid_MouseDown(object sender, MouseEventArgs e)
		{
			// Presses are ignored until a MouseMove has found the pointer on a row of this column.
			if (m_iCurrentRow >= 0)
			{
				DataGrid.HitTestInfo hti = m_oGrid.HitTest(new Point(e.X, e.Y));

				if (hti.Row >= 0 && hti.Column >= 0 && hti.Column == this.DataGridTableStyle.GridColumnStyles.IndexOf(this))
				{
                    Rectangle r = m_oGrid.GetCellBounds(hti.Row, hti.Column);
					r.Offset(2, 2);
					Rectangle MouseDnPos = new Rectangle(e.X, e.Y, 1, 1);
                    ButtonCell2 obCell = GetCell(m_iCurrentRow);					
                    // A Hire cell starts a press anywhere in the cell. Other cells react only
                    // inside one of their two 16x16 squares.
                    if (obCell.Buttons == CellButtonsEnum.Hire)
					{
						r.Width  = m_oHireDnImage.Width;
						r.Height = m_oHireDnImage.Height;
						m_oMouseDown.DnImage = m_oHireDnImage;
						m_oMouseDown.UpImage = m_oHireUpImage;
						m_oMouseDown.InactiveImage = m_oHireUpImage;
						m_oMouseDown.OnClick = m_oOnHireClick;
						m_oMouseDown.Rect = r;
						m_oMouseDown.Row = m_iCurrentRow;
						m_oMouseDown.Raised = false;
						DrawImage(m_oHireDnImage, r);
					}
                    else if (obCell.Buttons == CellButtonsEnum.Other)
					{
						if (hti.Column >= 0 && hti.Column == this.DataGridTableStyle.GridColumnStyles.IndexOf(this) && hti.Row >= 0)
						{
							r.Width = 16;
							r.Height = 16;
						}
						else
						{
							r = Rectangle.Empty;
						}

						if (r.Contains(MouseDnPos))
						{
							m_oMouseDown.DnImage = m_oPromoteDnImage;
							m_oMouseDown.UpImage = m_oPromoteUpImage;
							m_oMouseDown.InactiveImage = m_oPromoteInactiveImage;
							m_oMouseDown.OnClick = m_oOnPromoteClick;
							m_oMouseDown.Rect = r;
							m_oMouseDown.Row = m_iCurrentRow;
							m_oMouseDown.Raised = false;
							DrawImage(m_oPromoteDnImage, r);
						}
						else
						{
							r.Offset(18, 0);
							if (r.Contains(MouseDnPos))
							{
								m_oMouseDown.DnImage = m_oFireDnImage;
								m_oMouseDown.UpImage = m_oFireUpImage;
								m_oMouseDown.InactiveImage = m_oFireInactiveImage;
								m_oMouseDown.OnClick = m_oOnFireClick;
								m_oMouseDown.Rect = r;
								m_oMouseDown.Row = m_iCurrentRow;
								m_oMouseDown.Raised = false;

								DrawImage(m_oFireDnImage, r);
							}
						}
					}
				}
			}
		}			
	
		/// <summary>
		/// Paints outside the Paint cycle on a Graphics made by CreateGraphics, filling first so no
		/// earlier image shows through the transparent pixels.
		/// </summary>
		private void DrawImage(Image img, Rectangle rect)
		{			
			Graphics g = m_oGrid.CreateGraphics();

			// Odd rows get AlternatingBackColor; if the point is not in this column
			// GetRowFromPosition gives -1, and -1 % 2 is -1, so BackColor is used.
			Color c = (GetRowFromPosition(rect.Left, rect.Top)%2 == 1) ? this.DataGridTableStyle.AlternatingBackColor : this.DataGridTableStyle.BackColor;			
			using (SolidBrush oBrush = new SolidBrush(c))
			{
				g.FillRectangle(oBrush, rect);
			}
			g.DrawImage(img, rect);
			g.Dispose();
		}		
		
		private void grid_MouseMove(object sender, MouseEventArgs e)
		{			
			Rectangle MouseMovePos = new Rectangle(e.X, e.Y, 1, 1);
			// Updated on every move, so MouseDown and MouseUp act on the row last seen under the
			// pointer.
			m_iCurrentRow = GetRowFromMousePosition(e);	
			
			if (m_iCurrentRow >= 0 )
			{			
				if (m_oMouseDown.Rect.Contains(MouseMovePos))
				{
					if (m_oMouseDown.Raised)
					{
						m_oMouseDown.Raised = false;
						DrawImage(m_oMouseDown.DnImage, m_oMouseDown.Rect);
					}				
				}
				else
				{
					// While a press is held and the pointer is off the button, the inactive image
					// is redrawn on each move and Raised is set.
					if (!m_oMouseDown.Rect.IsEmpty)
					{
						m_oMouseDown.Raised = true;
						DrawImage(m_oMouseDown.InactiveImage, m_oMouseDown.Rect);
					}
					else
					{
						// The hover target changes only once the pointer leaves the rectangle
						// hovered before.
						if (!m_oActivated.Rect.Contains(MouseMovePos))
						{						
							if (!m_oActivated.Rect.IsEmpty)
							{
								DrawImage(m_oActivated.InactiveImage, m_oActivated.Rect);
							}

							m_oActivated.Rect = Rectangle.Empty;

							if (m_iCurrentRow >= 0)
							{
								DataGrid.HitTestInfo hti = m_oGrid.HitTest(new Point(e.X, e.Y));

								if (hti.Row >= 0 && hti.Column >= 0 && hti.Column == this.DataGridTableStyle.GridColumnStyles.IndexOf(this))
								{
                                    Rectangle r = m_oGrid.GetCellBounds(hti.Row, hti.Column);

									if (r.Contains(MouseMovePos))
									{					
                                        ButtonCell2 obCell = GetCell(m_iCurrentRow);
                                        // Only Other cells get a hover image; Hire buttons change
                                        // only when pressed.
                                        if (obCell.Buttons == CellButtonsEnum.Other && hti.Column >= 0 && hti.Column == this.DataGridTableStyle.GridColumnStyles.IndexOf(this) && hti.Row >= 0)
										{
											r.Offset(2, 2);
											r.Width   = 16;
											r.Height  = 16;
											if (r.Contains(MouseMovePos))
											{													
												DrawImage(m_oPromoteUpImage, r);
												m_oActivated.InactiveImage = m_oPromoteInactiveImage;
												m_oActivated.Rect = r;											
											}
											else
											{
												r.Offset(18, 0);
												if (r.Contains(MouseMovePos))
												{	
													DrawImage(m_oFireUpImage, r);											
													m_oActivated.InactiveImage = m_oFireInactiveImage;
													m_oActivated.Rect = r;	
												}
											}
										}
									}
								}
							}						
						}
					}
				}
			}
			else if (!m_oActivated.Rect.IsEmpty)
			{
				// Off this column's rows: the hovered button is put back as well.
				DrawImage(m_oActivated.InactiveImage, m_oActivated.Rect);
				m_oActivated.Rect = Rectangle.Empty;
			}
		}

		private int GetRowFromMousePosition(System.Windows.Forms.MouseEventArgs e)
		{
			return GetRowFromPosition(e.X, e.Y);
		}

		/// <summary>
		/// Returns the hit-test row only for a hit in this column, and -1 for anywhere else,
		/// including headers and empty space.
		/// </summary>
		private int GetRowFromPosition(int x, int y)
		{
			DataGrid.HitTestInfo hti = m_oGrid.HitTest(x, y);
			if (hti.Column >= 0 && hti.Column == this.DataGridTableStyle.GridColumnStyles.IndexOf(this) && hti.Row >= 0)
			{
				return hti.Row;
			}
			else
			{
				return -1;
			}
		}    
	}
}
