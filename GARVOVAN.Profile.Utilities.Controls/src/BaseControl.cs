using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;

namespace GARVOVAN.Profile.Utilities.Controls
{
	/// <summary>
	/// BaseControl class.
	/// </summary>
	public class BaseControl : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Protected declaration of resource manager.
		/// </summary>
		protected System.Resources.ResourceManager mResourceManager;

		/// <summary>
		/// Protected declaration of the units information.
		/// </summary>
		protected Core.UnitsInformation mUnitsInformation;

		/// <summary>
		/// Protected declaration of error provider.
		/// </summary>
		protected System.Windows.Forms.ErrorProvider errorProvider;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		 
		/// <summary>
		/// Initializes a new instance of the BaseControl.
		/// </summary>
		public BaseControl()
		{
			InitializeComponent();
		}
		
		/// <summary>
		/// Initializes a new instance of the BaseControl.
		/// </summary>
		/// <param name="unitsInformation">The unit information.</param>
		public BaseControl( Core.UnitsInformation unitsInformation )
		{
			// The units information is only stored here, not loaded; LoadUnitsInformation runs
			// only when the property is set.
			InitializeComponent();
			mUnitsInformation = unitsInformation;
		}		

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose(disposing);
		}

	
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.errorProvider = new ErrorProvider();
			this.errorProvider.ContainerControl = this;
			this.Name = "BaseControl";
			this.Load += new System.EventHandler(this.BaseUnits_Load);
		}

		/// <summary>
		/// Creates a reference to the Strings resource file. You can use this to load strings
		/// from the resource file by using the following: mResourceManager.GetString("key");
		/// </summary>
		protected virtual void LoadResourceManager()
		{
			// The executing assembly is the one that holds this class, so the Strings resource
			// must be embedded alongside it.
			System.Reflection.Assembly asm = System.Reflection.Assembly.GetExecutingAssembly();
			// Resources are looked up lazily, so a wrong base name only fails at the first
			// GetString call.
			mResourceManager = new System.Resources.ResourceManager( "GARVOVAN.Profile.Utilities.Controls.Strings", asm );
		}

		#region Methods
		/// <summary>
		/// Gets or sets the units information; setting it reloads the units information.
		/// </summary>
		public Core.UnitsInformation UnitsInformation
		{
			get{ return mUnitsInformation; }
			set
			{
				// Assigning null is allowed, because LoadUnitsInformation then replaces it with a
				// default instance.
				mUnitsInformation = value;
				// Derived controls override LoadUnitsInformation to push the new units to their
				// child items, so every assignment goes through it.
				LoadUnitsInformation();
			}
		}

		/// <summary>
		/// Makes sure the units information exists, creating a default one when none is set.
		/// </summary>
		protected virtual void LoadUnitsInformation()
		{
			// A units information object that is already set is kept as it is, so calling this
			// more than once never discards it.
			if( mUnitsInformation == null )
				mUnitsInformation = new Core.UnitsInformation();
		}
		#endregion

		#region Control Events
		/// <summary>
		/// Occurs when the Load of BaseUnits.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The e.</param>
		private void BaseUnits_Load(object sender, System.EventArgs e)
		{		
		}
		#endregion

		#region Helper Functions

		/// <summary>
		/// Adds a column to a datatable.
		/// </summary>
		/// <param name="table">The data table to add the column to.</param>
		/// <param name="type">The type to define the column as.</param>
		/// <param name="columnName">The name of the new column.</param>
		protected void AddColumnToTable( DataTable table, Type type, string columnName )
		{
			// The column gets no default value or constraints, and Add throws if the table already
			// has a column with that name.
			DataColumn column = new DataColumn();
			column.DataType = type;
			column.ColumnName = columnName;
			table.Columns.Add( column );
		}
		#endregion
	}
}
