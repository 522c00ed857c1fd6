using System.Collections;
using System.Windows.Forms;

namespace GARVOVAN.Profile.Utilities.Controls
{
	/// <summary>
	/// One row of a lookup table: a depth and the quantity at that depth, in display units.
	/// </summary>
	public class LookupTableEntry
	{
		private float mDepth;
		private float mQuantity;

		public LookupTableEntry(float depth, float quantity)
		{
			mDepth = depth;
			mQuantity = quantity;
		}

		public float Depth
		{
			get { return mDepth; }
		}

		public float Quantity
		{
			get { return mQuantity; }
		}
	}

	/// <summary>
	/// An editable depth to quantity table. LoadTable shows the entries under the two titles; Entries gives
	/// back the rows the user left, skipping rows whose cells are no number.
	/// </summary>
	public class LookupTable : UserControl
	{
		private DataGridView grid = new DataGridView();

		public LookupTable()
		{
			grid.Dock = DockStyle.Fill;
			grid.Columns.Add("depth", string.Empty);
			grid.Columns.Add("quantity", string.Empty);
			grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
			this.Controls.Add(grid);
		}

		/// <summary>
		/// Shows the entries (LookupTableEntry) under the depth and quantity titles.
		/// </summary>
		public void LoadTable(ArrayList entries, string depthTitle, string quantityTitle)
		{
			grid.Rows.Clear();
			grid.Columns[0].HeaderText = depthTitle;
			grid.Columns[1].HeaderText = quantityTitle;
			foreach (LookupTableEntry entry in entries)
			{
				grid.Rows.Add(entry.Depth, entry.Quantity);
			}
		}

		/// <summary>
		/// Gets the rows of the table as LookupTableEntry objects.
		/// </summary>
		public ArrayList Entries
		{
			get
			{
				ArrayList entries = new ArrayList();
				foreach (DataGridViewRow row in grid.Rows)
				{
					float depth, quantity;
					if (!row.IsNewRow &&
						float.TryParse(System.Convert.ToString(row.Cells[0].Value), out depth) &&
						float.TryParse(System.Convert.ToString(row.Cells[1].Value), out quantity))
					{
						entries.Add(new LookupTableEntry(depth, quantity));
					}
				}
				return entries;
			}
		}
	}
}
