/*
 * Modeless MDI child that shows a finished report's table in a read-only grid and prints it. Show
 * must be called first: it stores the report, whose DataSource must be a DataTable, styles the
 * grid and shows the window. To print, btnPrint_Click resets m_iNextRow and starts the document.
 * Each oDocument_PrintPage call draws the title on the first page only, then the headers and rows,
 * moving m_iNextRow forward across pages. PrintLine draws one row as equal-width cells.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace ApexReports
{
	/// <summary>
	/// Shows a finished report, modeless: its title and rows. Print prints them through the print
	/// dialog.
	/// </summary>
	public class frmReportViewer : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblTitle;
		private System.Windows.Forms.DataGrid grdRows;
		private System.Windows.Forms.Button btnPrint;
		private System.Windows.Forms.Button btnClose;
		private ReportBase m_oReport;
		/// <summary>
		/// Index of the next row to print, kept between PrintPage calls.
		/// </summary>
		private int m_iNextRow;

		public frmReportViewer()
		{
			InitializeComponent();
		}

		public DataTable Rows
		{
			// The cast throws if the report's DataSource is not a DataTable.
			get { return (DataTable) m_oReport.DataSource; }
		}

		public void Show(Form owner, ReportBase report)
		{
			m_oReport = report;
			Text = report.Title;
			lblTitle.Text = report.Title;
			// Columns styled here show an empty value as a blank, not as "(null)".
			DataGridTableStyle oStyle = new DataGridTableStyle();
			// The grid applies the style only when MappingName equals the table's name.
			oStyle.MappingName = Rows.TableName;
			foreach (DataColumn oColumn in Rows.Columns)
			{
				DataGridTextBoxColumn oColumnStyle = new DataGridTextBoxColumn();
				oColumnStyle.MappingName = oColumn.ColumnName;
				oColumnStyle.HeaderText = oColumn.ColumnName;
				oColumnStyle.NullText = "";
				// Every column starts at the same width.
				oColumnStyle.Width = grdRows.PreferredColumnWidth;
				oStyle.GridColumnStyles.Add(oColumnStyle);
			}
			grdRows.TableStyles.Add(oStyle);
			grdRows.DataSource = Rows;
			// Mono's grid fails when it loses the focus on a table with no rows: an empty report
			// shows its title alone.
			grdRows.Visible = Rows.Rows.Count > 0;
			// The owner must be an MDI container, or setting MdiParent throws.
			MdiParent = owner;
			base.Show();
		}

		private void btnPrint_Click(object sender, System.EventArgs e)
		{
			PrintDocument oDocument = new PrintDocument();
			oDocument.DocumentName = m_oReport.Title;
			oDocument.PrintPage += new PrintPageEventHandler(oDocument_PrintPage);
			PrintDialog oDialog = new PrintDialog();
			oDialog.Document = oDocument;
			if (oDialog.ShowDialog(this) == DialogResult.OK)
			{
				// Reset before each print so a second print starts again from the title.
				m_iNextRow = 0;
				oDocument.Print();
			}
		}

		/// <summary>
		/// Prints the title on the first page, then the column headers and as many rows as fit on
		/// each page (one at least), every column the same width.
		/// </summary>
		private void oDocument_PrintPage(object sender, PrintPageEventArgs e)
		{
			Rectangle oBounds = e.MarginBounds;
			// Line height is the font height plus a 2-pixel gap.
			float fLine = Font.GetHeight(e.Graphics) + 2;
			float fY = oBounds.Top;
			if (m_iNextRow == 0)
			{
				using (Font oTitleFont = new Font(Font.FontFamily, 14, FontStyle.Bold))
				{
					e.Graphics.DrawString(m_oReport.Title, oTitleFont, Brushes.Black, oBounds.Left, fY);
					// Leaves a blank line below the title.
					fY += oTitleFont.GetHeight(e.Graphics) + fLine;
				}
			}
			object[] rgHeaders = new object[Rows.Columns.Count];
			for (int i = 0; i < rgHeaders.Length; i++)
			{
				rgHeaders[i] = Rows.Columns[i].ColumnName;
			}
			// The headers repeat at the top of every page.
			fY = PrintLine(e.Graphics, rgHeaders, oBounds, fY, fLine);
			int iFirstRow = m_iNextRow;
			// The first row of a page always prints, so every page advances by at least one row.
			// With Bottom 1000 and fLine 20, a row still fits at fY 980 because 980 + 20 <= 1000.
			while (m_iNextRow < Rows.Rows.Count && (m_iNextRow == iFirstRow || fY + fLine <= oBounds.Bottom))
			{
				fY = PrintLine(e.Graphics, Rows.Rows[m_iNextRow].ItemArray, oBounds, fY, fLine);
				m_iNextRow++;
			}
			// While this is true, PrintDocument calls the handler again for the next page.
			e.HasMorePages = m_iNextRow < Rows.Rows.Count;
		}

		private float PrintLine(Graphics g, object[] values, Rectangle bounds, float y, float line)
		{
			// The width is split evenly: 5 values across 650 pixels give 130 each. Each cell is
			// drawn 4 pixels narrower and one line high.
			float fWidth = bounds.Width / (float) values.Length;
			for (int i = 0; i < values.Length; i++)
			{
				g.DrawString(Convert.ToString(values[i]), Font, Brushes.Black, new RectangleF(bounds.Left + i * fWidth, y, fWidth - 4, line));
			}
			return y + line;
		}

		private void btnClose_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		private void InitializeComponent()
		{
			this.lblTitle = new System.Windows.Forms.Label();
			this.grdRows = new System.Windows.Forms.DataGrid();
			this.btnPrint = new System.Windows.Forms.Button();
			this.btnClose = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize) (this.grdRows)).BeginInit();
			this.SuspendLayout();
			// 
			// lblTitle
			// 
			this.lblTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
			this.lblTitle.Location = new System.Drawing.Point(8, 8);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(576, 24);
			this.lblTitle.UseMnemonic = false;
			// 
			// grdRows
			// 
			this.grdRows.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.grdRows.CaptionVisible = false;
			this.grdRows.DataMember = "";
			this.grdRows.Location = new System.Drawing.Point(8, 40);
			this.grdRows.Name = "grdRows";
			this.grdRows.PreferredColumnWidth = 120;
			this.grdRows.ReadOnly = true;
			this.grdRows.Size = new System.Drawing.Size(576, 384);
			this.grdRows.TabIndex = 0;
			// 
			// btnPrint
			// 
			this.btnPrint.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.btnPrint.Location = new System.Drawing.Point(384, 432);
			this.btnPrint.Name = "btnPrint";
			this.btnPrint.Size = new System.Drawing.Size(96, 24);
			this.btnPrint.TabIndex = 1;
			this.btnPrint.Text = "&Print...";
			this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
			// 
			// btnClose
			// 
			this.btnClose.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.btnClose.Location = new System.Drawing.Point(488, 432);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(96, 24);
			this.btnClose.TabIndex = 2;
			this.btnClose.Text = "&Close";
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// frmReportViewer
			// 
			this.ClientSize = new System.Drawing.Size(592, 464);
			this.Controls.AddRange(new System.Windows.Forms.Control[] { this.lblTitle, this.grdRows, this.btnPrint, this.btnClose });
			this.Name = "frmReportViewer";
			((System.ComponentModel.ISupportInitialize) (this.grdRows)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
