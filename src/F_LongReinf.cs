/*
 * Shows a fixed dialog with one editable area row per steel layer, filled from the constructor's
 * array, and reads the grid back into a new array through getAreas after the dialog closes. Users
 * cannot add or delete rows, so the returned array matches the input in length and order.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using System.ComponentModel;
using System.Drawing;

namespace Phaethon
{
	public class F_LongReinf : Form
	{
		private DataGridView gridRectLonginReinf;

		private Panel panel1;

		private Button btnOk;

		private Button btnCancel;

		private DataGridViewTextBoxColumn clmRectReinfID;

		private DataGridViewTextBoxColumn clmRectReinfArea;

		private Container components;

		public F_LongReinf(double[] areas)
		{
			InitializeComponent();
			checked
			{
				for (int i = 0; i < areas.Length; i++)
				{
					// The read-only ID cell gets the 1-based position, so an input of {120, 80}
					// yields rows (1, 120) and (2, 80).
					gridRectLonginReinf.Rows.Add(i + 1, areas[i]);
				}
			}
		}

		public double[] getAreas()
		{
			checked
			{
				double[] areas = new double[gridRectLonginReinf.Rows.Count];
				for (int i = 0; i < areas.Length; i++)
				{
					areas[i] = Convert.ToDouble(gridRectLonginReinf.Rows[i].Cells[clmRectReinfArea.Index].Value);
				}
				return areas;
			}
		}

		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			try
			{
				if (disposing)
				{
					IContainer container = components;
					if (container != null)
					{
						container.Dispose();
					}
				}
			}
			finally
			{
				base.Dispose(disposing);
			}
		}

		private void InitializeComponent()
		{
			gridRectLonginReinf = new DataGridView();
			panel1 = new Panel();
			btnCancel = new Button();
			btnOk = new Button();
			clmRectReinfID = new DataGridViewTextBoxColumn();
			clmRectReinfArea = new DataGridViewTextBoxColumn();
			((ISupportInitialize)gridRectLonginReinf).BeginInit();
			panel1.SuspendLayout();
			SuspendLayout();
			gridRectLonginReinf.AllowUserToAddRows = false;
			gridRectLonginReinf.AllowUserToDeleteRows = false;
			gridRectLonginReinf.AllowUserToResizeColumns = false;
			gridRectLonginReinf.AllowUserToResizeRows = false;
			gridRectLonginReinf.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            DataGridViewColumn[] array = new DataGridViewColumn[2];
			array[0] = clmRectReinfID;
			array[1] = clmRectReinfArea;
			gridRectLonginReinf.Columns.AddRange(array);
			gridRectLonginReinf.Dock = DockStyle.Top;
			gridRectLonginReinf.Location = new Point(0, 0);
			gridRectLonginReinf.Name = "gridRectLonginReinf";
			gridRectLonginReinf.ScrollBars = ScrollBars.Vertical;
			gridRectLonginReinf.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			gridRectLonginReinf.Size = new Size(336, 261);
			gridRectLonginReinf.TabIndex = 0;
			panel1.Controls.Add(btnCancel);
			panel1.Controls.Add(btnOk);
			panel1.Controls.Add(gridRectLonginReinf);
			panel1.Dock = DockStyle.Fill;
			panel1.Location = new Point(0, 0);
			panel1.Name = "panel1";
			panel1.Size = new Size(336, 296);
			panel1.TabIndex = 1;
            btnCancel.Anchor = ((AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Right));
			btnCancel.DialogResult = DialogResult.Cancel;
			btnCancel.Location = new Point(258, 270);
			btnCancel.Name = "btnCancel";
			btnCancel.Size = new Size(75, 23);
			btnCancel.TabIndex = 2;
			btnCancel.Text = "Cancel";
			btnCancel.UseVisualStyleBackColor = true;
            btnOk.Anchor = ((AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Left));
			btnOk.DialogResult = DialogResult.OK;
			btnOk.Location = new Point(3, 270);
			btnOk.Name = "btnOk";
			btnOk.Size = new Size(75, 23);
			btnOk.TabIndex = 1;
			btnOk.Text = "OK";
			btnOk.UseVisualStyleBackColor = true;
			clmRectReinfID.Frozen = true;
			clmRectReinfID.HeaderText = "Reinforcing Steel Layer ID";
			clmRectReinfID.Name = "clmRectReinfID";
			clmRectReinfID.ReadOnly = true;
			clmRectReinfID.Resizable = DataGridViewTriState.False;
			clmRectReinfID.SortMode = DataGridViewColumnSortMode.NotSortable;
			clmRectReinfID.Width = 137;
            DataGridViewCellStyle dataGridViewCellStyle = new DataGridViewCellStyle();
			dataGridViewCellStyle.Format = "#######.###";
			dataGridViewCellStyle.NullValue = null;
			clmRectReinfArea.DefaultCellStyle = dataGridViewCellStyle;
			clmRectReinfArea.HeaderText = "Area of Reinforcing Steel Layer (mm²)";
			clmRectReinfArea.Name = "clmRectReinfArea";
			clmRectReinfArea.Resizable = DataGridViewTriState.False;
			clmRectReinfArea.SortMode = DataGridViewColumnSortMode.NotSortable;
			clmRectReinfArea.Width = 156;
			AutoScaleDimensions = new SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			AutoSize = true;
			ClientSize = new Size(336, 296);
			Controls.Add(panel1);
			FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
			Name = "F_LongReinf";
			StartPosition = FormStartPosition.CenterParent;
			Text = "Area of Longitudinal Steel Layers";
			((ISupportInitialize)gridRectLonginReinf).EndInit();
			panel1.ResumeLayout(false);
			ResumeLayout(false);
		}
	}
}
