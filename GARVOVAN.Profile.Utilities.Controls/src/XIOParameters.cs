/*
 * A Windows Forms user control for setting up two analog inputs, two analog outputs, two digital
 * inputs and two digital outputs, each with an entity drop-down plus checkboxes or unit-aware
 * number fields. The constructor builds the controls, lets the base class load its resources and
 * units data, then fills the drop-downs from resource strings. When an analog entity selection
 * changes, a handler picks a units category and applies it to that channel's number fields.
 * Callers read and write the settings only through the public properties, each of which wraps a
 * single child control.
 */
#region Usings

using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using GARVOVAN.Profile.Utilities.Core;

#endregion


namespace GARVOVAN.Profile.Utilities.Controls 
{
	public class XIOParameters : BaseControl 
	{
		private System.Windows.Forms.GroupBox groupBoxAI1;
		private System.Windows.Forms.GroupBox groupBoxAI2;
		private System.Windows.Forms.GroupBox groupBoxAO1;
		private System.Windows.Forms.GroupBox groupBoxAO2;
		private System.Windows.Forms.GroupBox groupBoxDI1;
		private System.Windows.Forms.GroupBox groupBoxDI2;
		private System.Windows.Forms.GroupBox groupBoxDO1;
		private System.Windows.Forms.GroupBox groupBoxDO2;
		private System.Windows.Forms.CheckBox checkBoxAI1Store;
		private UnitsItem unitsItemAI1Max;
		private System.Windows.Forms.Label labelAI1Max;
		private UnitsItem unitsItemAI1Min;
		private System.Windows.Forms.Label labelAI1Min;
		private System.Windows.Forms.ComboBox comboBoxAI1Entity;
		private System.Windows.Forms.Label labelAI1Entity;
		private System.Windows.Forms.CheckBox checkBoxAI2Store;
		private UnitsItem unitsItemAI2Max;
		private System.Windows.Forms.Label labelAI2Max;
		private UnitsItem unitsItemAI2Min;
		private System.Windows.Forms.Label labelAI2Min;
		private System.Windows.Forms.ComboBox comboBoxAI2Entity;
		private System.Windows.Forms.Label labelAI2Entity;
		private System.Windows.Forms.CheckBox checkBoxAO1EnableManual;
		private UnitsItem unitsItemAO1Max;
		private System.Windows.Forms.Label labelAO1Max;
		private UnitsItem unitsItemAO1Min;
		private System.Windows.Forms.Label labelAO1Min;
		private System.Windows.Forms.ComboBox comboBoxAO1Entity;
		private System.Windows.Forms.Label labelAO1;
		private UnitsItem unitsItemAO1Manual;
		private System.Windows.Forms.Label labelAO1Manual;
		private UnitsItem unitsItemAO2Manual;
		private System.Windows.Forms.Label labelAO2Manual;
		private System.Windows.Forms.CheckBox checkBoxAO2EnableManual;
		private UnitsItem unitsItemAO2Max;
		private System.Windows.Forms.Label labelAO2Max;
		private UnitsItem unitsItemAO2Min;
		private System.Windows.Forms.Label labelAO2Min;
		private System.Windows.Forms.ComboBox comboBoxAO2Entity;
		private System.Windows.Forms.Label labelAO2;
		private System.Windows.Forms.CheckBox checkBoxDI1StoreData;
		private System.Windows.Forms.ComboBox comboBoxDI1Entity;
		private System.Windows.Forms.Label labelDI1;
		private System.Windows.Forms.CheckBox checkBoxDI2StoreData;
		private System.Windows.Forms.ComboBox comboBoxDI2Entity;
		private System.Windows.Forms.Label labelDI2;
		private System.Windows.Forms.ComboBox comboBoxDO1Entity;
		private System.Windows.Forms.Label labelDO1;
		private System.Windows.Forms.ComboBox comboBoxDO2Entity;
		private System.Windows.Forms.Label labelDO2;
		private System.Windows.Forms.CheckBox checkBoxAI1Average;
		private System.Windows.Forms.CheckBox checkBoxAI2Average;
		private System.Windows.Forms.CheckBox checkBoxAI1StoreAvg;
		private System.Windows.Forms.CheckBox checkBoxAI1StoreMax;
		private System.Windows.Forms.CheckBox checkBoxAI1StoreMin;
		private System.Windows.Forms.CheckBox checkBoxAI2StoreAvg;
		private System.Windows.Forms.CheckBox checkBoxAI2StoreMax;
		private System.Windows.Forms.CheckBox checkBoxAI2StoreMin;
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// InitializeComponent must run first because every later call writes into the child
		/// controls it creates. LoadComboBoxes reads mResourceManager, so it has to come after
		/// LoadResourceManager.
		/// </summary>
		public XIOParameters()
		{
			InitializeComponent();

			this.LoadResourceManager();
			this.LoadUnitsInformation();
			// Filling the drop-downs last means the unit fields already hold the shared units
			// information before any entity handler can retype them.
			this.LoadComboBoxes();
		}
		
		#region Public Properties

		/// <summary>
		/// Returns 0 when the drop-down has no selection. The cast assumes the loaded pairs put
		/// boxed ints in SelectedValue; any other type throws InvalidCastException. When the setter
		/// changes the selection it raises SelectedValueChanged, which retypes the min and max
		/// fields through comboBoxAIEntity_SelectedValueChanged.
		/// </summary>
		public int AnalogInput1Entity
		{
			get
			{
				int iEntity = 0;

				if (this.comboBoxAI1Entity.SelectedValue != null)
					iEntity = (int) this.comboBoxAI1Entity.SelectedValue;

				return iEntity;
			}
			set { this.comboBoxAI1Entity.SelectedValue = value; }
		}

		/// <summary>
		/// The float goes straight to and from the UnitsItem; any conversion for the selected units
		/// happens inside UnitsItem.
		/// </summary>
		public float AnalogInput1Minimum
		{
			get { return this.unitsItemAI1Min.Value; }
			set { this.unitsItemAI1Min.Value = value; }
		}

		public float AnalogInput1Maximum
		{
			get { return this.unitsItemAI1Max.Value; }
			set { this.unitsItemAI1Max.Value = value; }
		}

		public bool AnalogInput1StoreData 
		{ 
			get { return this.checkBoxAI1Store.Checked; } 
			set { this.checkBoxAI1Store.Checked = value; }
		}

        /// <summary>
        /// Average and the three Store flags are independent checkboxes; nothing in this control
        /// links or clears them.
        /// </summary>
        public bool AnalogInput1Average
        {
            get { return this.checkBoxAI1Average.Checked; }
            set { this.checkBoxAI1Average.Checked = value; }
        }

        public bool AnalogInput1StoreMin
        {
            get { return this.checkBoxAI1StoreMin.Checked; }
            set { this.checkBoxAI1StoreMin.Checked = value; }
        }

        public bool AnalogInput1StoreMax
        {
            get { return this.checkBoxAI1StoreMax.Checked; }
            set { this.checkBoxAI1StoreMax.Checked = value; }
        }

        public bool AnalogInput1StoreAvg
        {
            get { return this.checkBoxAI1StoreAvg.Checked; }
            set { this.checkBoxAI1StoreAvg.Checked = value; }
        }

		/// <summary>
		/// Same null-to-0 rule and unit retyping as AnalogInput1Entity, for the second input's
		/// drop-down.
		/// </summary>
		public int AnalogInput2Entity
		{
			get
			{
				int iEntity = 0;

				if (this.comboBoxAI2Entity.SelectedValue != null)
					iEntity = (int) this.comboBoxAI2Entity.SelectedValue;

				return iEntity;
			}
			set { this.comboBoxAI2Entity.SelectedValue = value; }
		}

		public float AnalogInput2Minimum
		{
			get { return this.unitsItemAI2Min.Value; }
			set { this.unitsItemAI2Min.Value = value; }
		}

		public float AnalogInput2Maximum
		{
			get { return this.unitsItemAI2Max.Value; }
			set { this.unitsItemAI2Max.Value = value; }
		}

		public bool AnalogInput2StoreData 
		{ 
			get { return this.checkBoxAI2Store.Checked; }
			set { this.checkBoxAI2Store.Checked = value; }
		}

        public bool AnalogInput2Average
        {
            get { return this.checkBoxAI2Average.Checked; }
            set { this.checkBoxAI2Average.Checked = value; }
        }

        public bool AnalogInput2StoreMin
        {
            get { return this.checkBoxAI2StoreMin.Checked; }
            set { this.checkBoxAI2StoreMin.Checked = value; }
        }

        public bool AnalogInput2StoreMax
        {
            get { return this.checkBoxAI2StoreMax.Checked; }
            set { this.checkBoxAI2StoreMax.Checked = value; }
        }

        public bool AnalogInput2StoreAvg
        {
            get { return this.checkBoxAI2StoreAvg.Checked; }
            set { this.checkBoxAI2StoreAvg.Checked = value; }
        }

		/// <summary>
		/// Returns 0 with no selection. That is also a real list value, which the output handler
		/// maps to Depth, so a 0 here can mean either case.
		/// </summary>
		public int AnalogOutput1Entity
		{
			get
			{
				int iEntity = 0;

				if (this.comboBoxAO1Entity.SelectedValue != null)
					iEntity = (int) this.comboBoxAO1Entity.SelectedValue;

				return iEntity;
			}
			set { this.comboBoxAO1Entity.SelectedValue = value; }
		}

		public float AnalogOutput1Minimum
		{
			get { return this.unitsItemAO1Min.Value; }
			set { this.unitsItemAO1Min.Value = value; }
		}

		public float AnalogOutput1Maximum
		{
			get { return this.unitsItemAO1Max.Value; }
			set { this.unitsItemAO1Max.Value = value; }
		}

		/// <summary>
		/// The manual value is kept and returned whatever AnalogOutput1EnableManual says; the
		/// checkbox does not disable this field.
		/// </summary>
		public float AnalogOutput1Manual
		{
			get { return this.unitsItemAO1Manual.Value; }
			set { this.unitsItemAO1Manual.Value = value; }
		}

		public bool AnalogOutput1EnableManual 
		{ 
			get { return this.checkBoxAO1EnableManual.Checked; }
			set { this.checkBoxAO1EnableManual.Checked = value; }
		}

		/// <summary>
		/// Same rules as AnalogOutput1Entity, for the second output.
		/// </summary>
		public int AnalogOutput2Entity
		{
			get
			{
				int iEntity = 0;

				if (this.comboBoxAO2Entity.SelectedValue != null)
					iEntity = (int) this.comboBoxAO2Entity.SelectedValue;

				return iEntity;
			}
			set { this.comboBoxAO2Entity.SelectedValue = value; }
		}

		public float AnalogOutput2Minimum
		{
			get { return this.unitsItemAO2Min.Value; }
			set { this.unitsItemAO2Min.Value = value; }
		}

		public float AnalogOutput2Maximum
		{
			get { return this.unitsItemAO2Max.Value; }
			set { this.unitsItemAO2Max.Value = value; }
		}

		public float AnalogOutput2Manual
		{
			get { return this.unitsItemAO2Manual.Value; }
			set { this.unitsItemAO2Manual.Value = value; }
		}

		public bool AnalogOutput2EnableManual 
		{ 
			get { return this.checkBoxAO2EnableManual.Checked; }
			set { this.checkBoxAO2EnableManual.Checked = value; }
		}

		/// <summary>
		/// Digital entities have no change handler, so changing this selection affects nothing else
		/// in the control.
		/// </summary>
		public int DigitalInput1Entity
		{
			get
			{
				int iEntity = 0;

				if (this.comboBoxDI1Entity.SelectedValue != null)
					iEntity = (int) this.comboBoxDI1Entity.SelectedValue;

				return iEntity;
			}
			set { this.comboBoxDI1Entity.SelectedValue = value; }
		}

		public bool DigitalInput1StoreData 
		{ 
			get { return this.checkBoxDI1StoreData.Checked; }
			set { this.checkBoxDI1StoreData.Checked = value; }	
		}

		public int DigitalInput2Entity
		{
			get
			{
				int iEntity = 0;

				if (this.comboBoxDI2Entity.SelectedValue != null)
					iEntity = (int) this.comboBoxDI2Entity.SelectedValue;

				return iEntity;
			}
			set { this.comboBoxDI2Entity.SelectedValue = value; }
		}

		public bool DigitalInput2StoreData 
		{ 
			get { return this.checkBoxDI2StoreData.Checked; }
			set { this.checkBoxDI2StoreData.Checked = value; }	
		}

		/// <summary>
		/// Both digital output drop-downs are loaded from the same resource string, so they offer
		/// the same choices.
		/// </summary>
		public int DigitalOutput1Entity
		{
			get
			{
				int iEntity = 0;

				if (this.comboBoxDO1Entity.SelectedValue != null)
					iEntity = (int) this.comboBoxDO1Entity.SelectedValue;

				return iEntity;
			}
			set { this.comboBoxDO1Entity.SelectedValue = value; }
		}

		public int DigitalOutput2Entity
		{
			get
			{
				int iEntity = 0;

				if (this.comboBoxDO2Entity.SelectedValue != null)
					iEntity = (int) this.comboBoxDO2Entity.SelectedValue;

				return iEntity;
			}
			set { this.comboBoxDO2Entity.SelectedValue = value; }
		}
		
		#endregion
		
		#region Protected Methods

		/// <summary>
		/// The base call runs first and produces mUnitsInformation. All ten UnitsItem fields then
		/// get that value, replacing the per-field UnitsInformation objects that
		/// InitializeComponent built.
		/// </summary>
		protected override void LoadUnitsInformation()
		{
			base.LoadUnitsInformation();

			// Analog Inputs

			this.unitsItemAI1Max.UnitsInformation = this.mUnitsInformation;
			this.unitsItemAI1Min.UnitsInformation = this.mUnitsInformation;
			this.unitsItemAI2Max.UnitsInformation = this.mUnitsInformation;
			this.unitsItemAI2Min.UnitsInformation = this.mUnitsInformation;

			// Analog Outputs

			this.unitsItemAO1Manual.UnitsInformation = this.mUnitsInformation;
			this.unitsItemAO1Max.UnitsInformation = this.mUnitsInformation;
			this.unitsItemAO1Min.UnitsInformation = this.mUnitsInformation;
			this.unitsItemAO2Manual.UnitsInformation = this.mUnitsInformation;
			this.unitsItemAO2Max.UnitsInformation = this.mUnitsInformation;
			this.unitsItemAO2Min.UnitsInformation = this.mUnitsInformation;
		}

		#endregion

		#region Private Methods

		/// <summary>
		/// Each list comes from resource text and is passed to ComboBoxHelper.LoadComboBoxPairs,
		/// which fills the drop-down with name/value pairs. Only the analog drop-downs get change
		/// handlers, because only analog channels have unit fields to retype.
		/// </summary>
		private void LoadComboBoxes()
		{
			// Load Analog Inputs

			string strArray = this.mResourceManager.GetString("strAnalogInput1Entity");
			ComboBoxHelper.LoadComboBoxPairs(this.comboBoxAI1Entity, strArray);

			strArray = this.mResourceManager.GetString("strAnalogInput2Entity");
			ComboBoxHelper.LoadComboBoxPairs(this.comboBoxAI2Entity, strArray);

			// The handlers are attached after the lists are filled, so any selection change raised
			// while an input list is loaded leaves the fields at Units.None.
			this.comboBoxAI1Entity.SelectedValueChanged +=new EventHandler(this.comboBoxAIEntity_SelectedValueChanged);
			this.comboBoxAI2Entity.SelectedValueChanged +=new EventHandler(this.comboBoxAIEntity_SelectedValueChanged);

			// Load Analog Outputs

			strArray = "None,-1;"; 
			strArray += this.mResourceManager.GetString("strLDArray");
			strArray += this.mResourceManager.GetString("strLDArray2");
			strArray += this.mResourceManager.GetString("strLDArray3");

			ComboBoxHelper.LoadComboBoxPairs(this.comboBoxAO1Entity, strArray);
			ComboBoxHelper.LoadComboBoxPairs(this.comboBoxAO2Entity, strArray);

			this.comboBoxAO1Entity.SelectedValueChanged +=new EventHandler(this.comboBoxAOEntity_SelectedValueChanged);
			this.comboBoxAO2Entity.SelectedValueChanged +=new EventHandler(this.comboBoxAOEntity_SelectedValueChanged);
		
			// Load Digital Inputs

			strArray = this.mResourceManager.GetString("strDigitalInput");
			// The resource text is a format string. Digital input 1 fills {0} with 1 and {1} with
			// 1024, and digital input 2 fills them with 2 and 1025. A stray brace in the resource
			// throws FormatException.
			ComboBoxHelper.LoadComboBoxPairs(this.comboBoxDI1Entity, string.Format(strArray, 1, 1024));
			ComboBoxHelper.LoadComboBoxPairs(this.comboBoxDI2Entity, string.Format(strArray, 2, 1025));
		
			// Load Digital Outputs 

			strArray = this.mResourceManager.GetString("strDigitalOutput");
			ComboBoxHelper.LoadComboBoxPairs(this.comboBoxDO1Entity, strArray);
			ComboBoxHelper.LoadComboBoxPairs(this.comboBoxDO2Entity, strArray);
		}

		#endregion

		#region EventHandlers

		/// <summary>
		/// Both analog input drop-downs share this handler, and the sender tells them apart. With
		/// no selection, nothing changes and the fields keep their previous units.
		/// </summary>
		private void comboBoxAIEntity_SelectedValueChanged(object sender, EventArgs e)
		{
			ComboBox comboBox = (ComboBox) sender;

			if (comboBox.SelectedValue != null)
			{
				int iEntity = (int) comboBox.SelectedValue;

				Units unitsOfMeasure = Units.None;

				// Entities come in adjacent pairs per category. For example, 832 or 833 gives
				// Depth, and any value outside the ten listed leaves Units.None.
				switch (iEntity)
				{
					case 800 :
					case 801 :
					{
						unitsOfMeasure = Units.Length;
						break;
					}
					case 816 :
					case 817 :
					{
						unitsOfMeasure = Units.Temperature;
						break;
					}
					case 832 :
					case 833 :
					{
						unitsOfMeasure = Units.Depth;
						break;
					}
					case 848 :
					case 849 :
					{
						unitsOfMeasure = Units.Flow;
						break;
					}
					case 864 :
					case 865 :
					{
						unitsOfMeasure = Units.Pressure;
						break;
					}
				}

				// Only the min and max fields of the channel whose drop-down fired are retyped;
				// the other channel is left alone.
				if (comboBox == this.comboBoxAI1Entity)
				{
					this.unitsItemAI1Min.UnitsType = unitsOfMeasure;
					this.unitsItemAI1Max.UnitsType = unitsOfMeasure;
				}
				else if (comboBox == this.comboBoxAI2Entity)
				{
					this.unitsItemAI2Min.UnitsType = unitsOfMeasure;
					this.unitsItemAI2Max.UnitsType = unitsOfMeasure;
				}
			}
		}

		/// <summary>
		/// Shared by both analog output drop-downs. It works like the input handler but uses a
		/// larger table and also retypes the Manual field.
		/// </summary>
		private void comboBoxAOEntity_SelectedValueChanged(object sender, EventArgs e)
		{
			ComboBox comboBox = (ComboBox) sender;

			if (comboBox.SelectedValue != null)
			{
				int iEntity = (int) comboBox.SelectedValue;

				Units unitsOfMeasure = Units.None;

				// Many entities map to each category. For example, 15 alone gives PressGradient,
				// 25 or 35 gives Velocity, and unlisted values such as -1 or 4 fall through to
				// Units.None.
				switch (iEntity)
				{
					case 1 :
					case 2 :
					case 9 :
					case 10 :
					case 18 :
					case 19 : 
					case 20 :
					case 22 :
					case 26 :
					case 28 :
					case 32 :
					case 36 :
					case 38 :
					{
						unitsOfMeasure = Units.Temperature;
						break;
					}
					// 0 is a listed entity here and selects Depth, not None.
					case 0 :
					case 8 :
					case 14 :
					case 23 :
					case 27 :
					case 29 :
					case 33 :
					case 37 :
					case 39 :
					{
						unitsOfMeasure = Units.Depth;
						break;
					}
					case 12 :
					case 13 :
					case 16 :
					case 17 :
					case 24 :
					case 34 :
					{
						unitsOfMeasure = Units.Flow;
						break;
					}
					case 3 :
					case 11 :
					case 30 :
					case 40 :
					{
						unitsOfMeasure = Units.Pressure;
						break;
					}
					case 15 :
					{
						unitsOfMeasure = Units.PressGradient;
						break;
					}
					case 25 :
					case 35 :
					{
						unitsOfMeasure = Units.Velocity;
						break;
					}
				}

				// All three value fields of the firing output take the same units, so min, max and
				// manual are always shown in one category.
				if (comboBox == this.comboBoxAO1Entity)
				{
					this.unitsItemAO1Min.UnitsType = unitsOfMeasure;
					this.unitsItemAO1Max.UnitsType = unitsOfMeasure;
					this.unitsItemAO1Manual.UnitsType = unitsOfMeasure;
				}
				else if (comboBox == this.comboBoxAO2Entity)
				{
					this.unitsItemAO2Min.UnitsType = unitsOfMeasure;
					this.unitsItemAO2Max.UnitsType = unitsOfMeasure;
					this.unitsItemAO2Manual.UnitsType = unitsOfMeasure;
				}
			}
		}

		#endregion
		
		#region Dispose Method

		/// <summary>
		/// The components container is disposed only on an explicit dispose; the base class then
		/// releases the rest on every path.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#endregion

		#region Component Designer generated code
		/// <summary>
		/// Creates every child control and sets its layout, text, tab order and start state, with
		/// layout suspended until all controls are added. Each UnitsItem gets its own
		/// UnitsInformation instance with factor and title arrays, plus a -100000 to 100000 range,
		/// two decimals, Units.None and a value of 0. LoadUnitsInformation replaces those
		/// UnitsInformation instances right after this runs. The inherited errorProvider is wrapped
		/// in BeginInit and EndInit.
		/// </summary>
		private void InitializeComponent()
		{
			GARVOVAN.Profile.Utilities.Core.UnitsInformation unitsInformation1 = new GARVOVAN.Profile.Utilities.Core.UnitsInformation();
			GARVOVAN.Profile.Utilities.Core.UnitsInformation unitsInformation2 = new GARVOVAN.Profile.Utilities.Core.UnitsInformation();
			GARVOVAN.Profile.Utilities.Core.UnitsInformation unitsInformation3 = new GARVOVAN.Profile.Utilities.Core.UnitsInformation();
			GARVOVAN.Profile.Utilities.Core.UnitsInformation unitsInformation4 = new GARVOVAN.Profile.Utilities.Core.UnitsInformation();
			GARVOVAN.Profile.Utilities.Core.UnitsInformation unitsInformation5 = new GARVOVAN.Profile.Utilities.Core.UnitsInformation();
			GARVOVAN.Profile.Utilities.Core.UnitsInformation unitsInformation6 = new GARVOVAN.Profile.Utilities.Core.UnitsInformation();
			GARVOVAN.Profile.Utilities.Core.UnitsInformation unitsInformation7 = new GARVOVAN.Profile.Utilities.Core.UnitsInformation();
			GARVOVAN.Profile.Utilities.Core.UnitsInformation unitsInformation8 = new GARVOVAN.Profile.Utilities.Core.UnitsInformation();
			GARVOVAN.Profile.Utilities.Core.UnitsInformation unitsInformation9 = new GARVOVAN.Profile.Utilities.Core.UnitsInformation();
			GARVOVAN.Profile.Utilities.Core.UnitsInformation unitsInformation10 = new GARVOVAN.Profile.Utilities.Core.UnitsInformation();
			this.groupBoxAI1 = new System.Windows.Forms.GroupBox();
			this.checkBoxAI1StoreAvg = new System.Windows.Forms.CheckBox();
			this.checkBoxAI1StoreMax = new System.Windows.Forms.CheckBox();
			this.checkBoxAI1StoreMin = new System.Windows.Forms.CheckBox();
			this.checkBoxAI1Average = new System.Windows.Forms.CheckBox();
			this.checkBoxAI1Store = new System.Windows.Forms.CheckBox();
			this.unitsItemAI1Max = new GARVOVAN.Profile.Utilities.Controls.UnitsItem();
			this.labelAI1Max = new System.Windows.Forms.Label();
			this.unitsItemAI1Min = new GARVOVAN.Profile.Utilities.Controls.UnitsItem();
			this.labelAI1Min = new System.Windows.Forms.Label();
			this.comboBoxAI1Entity = new System.Windows.Forms.ComboBox();
			this.labelAI1Entity = new System.Windows.Forms.Label();
			this.groupBoxAI2 = new System.Windows.Forms.GroupBox();
			this.checkBoxAI2StoreAvg = new System.Windows.Forms.CheckBox();
			this.checkBoxAI2StoreMax = new System.Windows.Forms.CheckBox();
			this.checkBoxAI2StoreMin = new System.Windows.Forms.CheckBox();
			this.checkBoxAI2Average = new System.Windows.Forms.CheckBox();
			this.checkBoxAI2Store = new System.Windows.Forms.CheckBox();
			this.unitsItemAI2Max = new GARVOVAN.Profile.Utilities.Controls.UnitsItem();
			this.labelAI2Max = new System.Windows.Forms.Label();
			this.unitsItemAI2Min = new GARVOVAN.Profile.Utilities.Controls.UnitsItem();
			this.labelAI2Min = new System.Windows.Forms.Label();
			this.comboBoxAI2Entity = new System.Windows.Forms.ComboBox();
			this.labelAI2Entity = new System.Windows.Forms.Label();
			this.groupBoxAO1 = new System.Windows.Forms.GroupBox();
			this.unitsItemAO1Manual = new GARVOVAN.Profile.Utilities.Controls.UnitsItem();
			this.labelAO1Manual = new System.Windows.Forms.Label();
			this.checkBoxAO1EnableManual = new System.Windows.Forms.CheckBox();
			this.unitsItemAO1Max = new GARVOVAN.Profile.Utilities.Controls.UnitsItem();
			this.labelAO1Max = new System.Windows.Forms.Label();
			this.unitsItemAO1Min = new GARVOVAN.Profile.Utilities.Controls.UnitsItem();
			this.labelAO1Min = new System.Windows.Forms.Label();
			this.comboBoxAO1Entity = new System.Windows.Forms.ComboBox();
			this.labelAO1 = new System.Windows.Forms.Label();
			this.groupBoxAO2 = new System.Windows.Forms.GroupBox();
			this.unitsItemAO2Manual = new GARVOVAN.Profile.Utilities.Controls.UnitsItem();
			this.labelAO2Manual = new System.Windows.Forms.Label();
			this.checkBoxAO2EnableManual = new System.Windows.Forms.CheckBox();
			this.unitsItemAO2Max = new GARVOVAN.Profile.Utilities.Controls.UnitsItem();
			this.labelAO2Max = new System.Windows.Forms.Label();
			this.unitsItemAO2Min = new GARVOVAN.Profile.Utilities.Controls.UnitsItem();
			this.labelAO2Min = new System.Windows.Forms.Label();
			this.comboBoxAO2Entity = new System.Windows.Forms.ComboBox();
			this.labelAO2 = new System.Windows.Forms.Label();
			this.groupBoxDI1 = new System.Windows.Forms.GroupBox();
			this.checkBoxDI1StoreData = new System.Windows.Forms.CheckBox();
			this.comboBoxDI1Entity = new System.Windows.Forms.ComboBox();
			this.labelDI1 = new System.Windows.Forms.Label();
			this.groupBoxDI2 = new System.Windows.Forms.GroupBox();
			this.checkBoxDI2StoreData = new System.Windows.Forms.CheckBox();
			this.comboBoxDI2Entity = new System.Windows.Forms.ComboBox();
			this.labelDI2 = new System.Windows.Forms.Label();
			this.groupBoxDO1 = new System.Windows.Forms.GroupBox();
			this.comboBoxDO1Entity = new System.Windows.Forms.ComboBox();
			this.labelDO1 = new System.Windows.Forms.Label();
			this.groupBoxDO2 = new System.Windows.Forms.GroupBox();
			this.comboBoxDO2Entity = new System.Windows.Forms.ComboBox();
			this.labelDO2 = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
			this.groupBoxAI1.SuspendLayout();
			this.groupBoxAI2.SuspendLayout();
			this.groupBoxAO1.SuspendLayout();
			this.groupBoxAO2.SuspendLayout();
			this.groupBoxDI1.SuspendLayout();
			this.groupBoxDI2.SuspendLayout();
			this.groupBoxDO1.SuspendLayout();
			this.groupBoxDO2.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBoxAI1
			// 
			this.groupBoxAI1.Controls.Add(this.checkBoxAI1StoreAvg);
			this.groupBoxAI1.Controls.Add(this.checkBoxAI1StoreMax);
			this.groupBoxAI1.Controls.Add(this.checkBoxAI1StoreMin);
			this.groupBoxAI1.Controls.Add(this.checkBoxAI1Average);
			this.groupBoxAI1.Controls.Add(this.checkBoxAI1Store);
			this.groupBoxAI1.Controls.Add(this.unitsItemAI1Max);
			this.groupBoxAI1.Controls.Add(this.labelAI1Max);
			this.groupBoxAI1.Controls.Add(this.unitsItemAI1Min);
			this.groupBoxAI1.Controls.Add(this.labelAI1Min);
			this.groupBoxAI1.Controls.Add(this.comboBoxAI1Entity);
			this.groupBoxAI1.Controls.Add(this.labelAI1Entity);
			this.groupBoxAI1.Location = new System.Drawing.Point(3, 3);
			this.groupBoxAI1.Name = "groupBoxAI1";
			this.groupBoxAI1.Size = new System.Drawing.Size(778, 72);
			this.groupBoxAI1.TabIndex = 0;
			this.groupBoxAI1.TabStop = false;
			this.groupBoxAI1.Text = "Analog Input 1";
			// 
			// checkBoxAI1StoreAvg
			// 
			this.checkBoxAI1StoreAvg.AutoSize = true;
			this.checkBoxAI1StoreAvg.Location = new System.Drawing.Point(666, 43);
			this.checkBoxAI1StoreAvg.Name = "checkBoxAI1StoreAvg";
			this.checkBoxAI1StoreAvg.Size = new System.Drawing.Size(73, 17);
			this.checkBoxAI1StoreAvg.TabIndex = 12;
			this.checkBoxAI1StoreAvg.Text = "Store Avg";
			this.checkBoxAI1StoreAvg.UseVisualStyleBackColor = true;
			// 
			// checkBoxAI1StoreMax
			// 
			this.checkBoxAI1StoreMax.AutoSize = true;
			this.checkBoxAI1StoreMax.Location = new System.Drawing.Point(586, 43);
			this.checkBoxAI1StoreMax.Name = "checkBoxAI1StoreMax";
			this.checkBoxAI1StoreMax.Size = new System.Drawing.Size(74, 17);
			this.checkBoxAI1StoreMax.TabIndex = 11;
			this.checkBoxAI1StoreMax.Text = "Store Max";
			this.checkBoxAI1StoreMax.UseVisualStyleBackColor = true;
			// 
			// checkBoxAI1StoreMin
			// 
			this.checkBoxAI1StoreMin.AutoSize = true;
			this.checkBoxAI1StoreMin.Location = new System.Drawing.Point(508, 43);
			this.checkBoxAI1StoreMin.Name = "checkBoxAI1StoreMin";
			this.checkBoxAI1StoreMin.Size = new System.Drawing.Size(71, 17);
			this.checkBoxAI1StoreMin.TabIndex = 10;
			this.checkBoxAI1StoreMin.Text = "Store Min";
			this.checkBoxAI1StoreMin.UseVisualStyleBackColor = true;
			// 
			// checkBoxAI1Average
			// 
			this.checkBoxAI1Average.AutoSize = true;
			this.checkBoxAI1Average.Location = new System.Drawing.Point(508, 20);
			this.checkBoxAI1Average.Name = "checkBoxAI1Average";
			this.checkBoxAI1Average.Size = new System.Drawing.Size(66, 17);
			this.checkBoxAI1Average.TabIndex = 9;
			this.checkBoxAI1Average.Text = "Average";
			this.checkBoxAI1Average.UseVisualStyleBackColor = true;
			// 
			// checkBoxAI1Store
			// 
			this.checkBoxAI1Store.AutoSize = true;
			this.checkBoxAI1Store.Location = new System.Drawing.Point(586, 20);
			this.checkBoxAI1Store.Name = "checkBoxAI1Store";
			this.checkBoxAI1Store.Size = new System.Drawing.Size(77, 17);
			this.checkBoxAI1Store.TabIndex = 8;
			this.checkBoxAI1Store.Text = "Store Data";
			this.checkBoxAI1Store.UseVisualStyleBackColor = true;
			// 
			// unitsItemAI1Max
			// 
			this.unitsItemAI1Max.ConvertUnits = true;
			this.unitsItemAI1Max.ConvertZero = true;
			this.unitsItemAI1Max.DecimalDigits = 2;
			this.unitsItemAI1Max.Location = new System.Drawing.Point(400, 11);
			this.unitsItemAI1Max.LockDecimalDigits = false;
			this.unitsItemAI1Max.Maximum = 100000F;
			this.unitsItemAI1Max.Minimum = -100000F;
			this.unitsItemAI1Max.Name = "unitsItemAI1Max";
			this.unitsItemAI1Max.ReadOnly = false;
			this.unitsItemAI1Max.Size = new System.Drawing.Size(100, 32);
			this.unitsItemAI1Max.TabIndex = 7;
			unitsInformation1.Factors = new float[] {
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1000000F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        9800F,
        1F,
        1F,
        0F,
        0F,
        0F,
        1F,
        1F,
        1000000F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F};
			unitsInformation1.Titles = new string[] {
        "in",
        "ft",
        "in/h",
        "sqft",
        "NA",
        "NA",
        "gal",
        "MG",
        "NA",
        "fps",
        "NA",
        "NA",
        "MGD",
        "gpm",
        "mg",
        "sec",
        "NA",
        "NA",
        "F",
        "cnt",
        "NA",
        "NA",
        "NA",
        "NA",
        "TG",
        "in/m",
        "mm/V",
        "V",
        "",
        "gpd",
        "in",
        "PSI",
        "in",
        "",
        "#",
        "",
        "MGD",
        "in",
        "%",
        "dB",
        "µV",
        "#",
        ""};
			this.unitsItemAI1Max.UnitsInformation = unitsInformation1;
			this.unitsItemAI1Max.UnitsType = GARVOVAN.Profile.Utilities.Core.Units.None;
			this.unitsItemAI1Max.Value = 0F;
			// 
			// labelAI1Max
			// 
			this.labelAI1Max.AutoSize = true;
			this.labelAI1Max.Location = new System.Drawing.Point(340, 18);
			this.labelAI1Max.Name = "labelAI1Max";
			this.labelAI1Max.Size = new System.Drawing.Size(57, 13);
			this.labelAI1Max.TabIndex = 6;
			this.labelAI1Max.Text = "Max Value";
			// 
			// unitsItemAI1Min
			// 
			this.unitsItemAI1Min.ConvertUnits = true;
			this.unitsItemAI1Min.ConvertZero = true;
			this.unitsItemAI1Min.DecimalDigits = 2;
			this.unitsItemAI1Min.Location = new System.Drawing.Point(239, 9);
			this.unitsItemAI1Min.LockDecimalDigits = false;
			this.unitsItemAI1Min.Maximum = 100000F;
			this.unitsItemAI1Min.Minimum = -100000F;
			this.unitsItemAI1Min.Name = "unitsItemAI1Min";
			this.unitsItemAI1Min.ReadOnly = false;
			this.unitsItemAI1Min.Size = new System.Drawing.Size(100, 32);
			this.unitsItemAI1Min.TabIndex = 5;
			unitsInformation2.Factors = new float[] {
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1000000F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        9800F,
        1F,
        1F,
        0F,
        0F,
        0F,
        1F,
        1F,
        1000000F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F};
			unitsInformation2.Titles = new string[] {
        "in",
        "ft",
        "in/h",
        "sqft",
        "NA",
        "NA",
        "gal",
        "MG",
        "NA",
        "fps",
        "NA",
        "NA",
        "MGD",
        "gpm",
        "mg",
        "sec",
        "NA",
        "NA",
        "F",
        "cnt",
        "NA",
        "NA",
        "NA",
        "NA",
        "TG",
        "in/m",
        "mm/V",
        "V",
        "",
        "gpd",
        "in",
        "PSI",
        "in",
        "",
        "#",
        "",
        "MGD",
        "in",
        "%",
        "dB",
        "µV",
        "#",
        ""};
			this.unitsItemAI1Min.UnitsInformation = unitsInformation2;
			this.unitsItemAI1Min.UnitsType = GARVOVAN.Profile.Utilities.Core.Units.None;
			this.unitsItemAI1Min.Value = 0F;
			// 
			// labelAI1Min
			// 
			this.labelAI1Min.AutoSize = true;
			this.labelAI1Min.Location = new System.Drawing.Point(179, 16);
			this.labelAI1Min.Name = "labelAI1Min";
			this.labelAI1Min.Size = new System.Drawing.Size(54, 13);
			this.labelAI1Min.TabIndex = 4;
			this.labelAI1Min.Text = "Min Value";
			// 
			// comboBoxAI1Entity
			// 
			this.comboBoxAI1Entity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxAI1Entity.Location = new System.Drawing.Point(45, 16);
			this.comboBoxAI1Entity.Name = "comboBoxAI1Entity";
			this.comboBoxAI1Entity.Size = new System.Drawing.Size(128, 21);
			this.comboBoxAI1Entity.TabIndex = 3;
			// 
			// labelAI1Entity
			// 
			this.labelAI1Entity.AutoSize = true;
			this.labelAI1Entity.Location = new System.Drawing.Point(6, 16);
			this.labelAI1Entity.Name = "labelAI1Entity";
			this.labelAI1Entity.Size = new System.Drawing.Size(33, 13);
			this.labelAI1Entity.TabIndex = 2;
			this.labelAI1Entity.Text = "Entity";
			// 
			// groupBoxAI2
			// 
			this.groupBoxAI2.Controls.Add(this.checkBoxAI2StoreAvg);
			this.groupBoxAI2.Controls.Add(this.checkBoxAI2StoreMax);
			this.groupBoxAI2.Controls.Add(this.checkBoxAI2StoreMin);
			this.groupBoxAI2.Controls.Add(this.checkBoxAI2Average);
			this.groupBoxAI2.Controls.Add(this.checkBoxAI2Store);
			this.groupBoxAI2.Controls.Add(this.unitsItemAI2Max);
			this.groupBoxAI2.Controls.Add(this.labelAI2Max);
			this.groupBoxAI2.Controls.Add(this.unitsItemAI2Min);
			this.groupBoxAI2.Controls.Add(this.labelAI2Min);
			this.groupBoxAI2.Controls.Add(this.comboBoxAI2Entity);
			this.groupBoxAI2.Controls.Add(this.labelAI2Entity);
			this.groupBoxAI2.Location = new System.Drawing.Point(3, 81);
			this.groupBoxAI2.Name = "groupBoxAI2";
			this.groupBoxAI2.Size = new System.Drawing.Size(778, 72);
			this.groupBoxAI2.TabIndex = 1;
			this.groupBoxAI2.TabStop = false;
			this.groupBoxAI2.Text = "Analog Input 2";
			// 
			// checkBoxAI2StoreAvg
			// 
			this.checkBoxAI2StoreAvg.AutoSize = true;
			this.checkBoxAI2StoreAvg.Location = new System.Drawing.Point(666, 43);
			this.checkBoxAI2StoreAvg.Name = "checkBoxAI2StoreAvg";
			this.checkBoxAI2StoreAvg.Size = new System.Drawing.Size(73, 17);
			this.checkBoxAI2StoreAvg.TabIndex = 15;
			this.checkBoxAI2StoreAvg.Text = "Store Avg";
			this.checkBoxAI2StoreAvg.UseVisualStyleBackColor = true;
			// 
			// checkBoxAI2StoreMax
			// 
			this.checkBoxAI2StoreMax.AutoSize = true;
			this.checkBoxAI2StoreMax.Location = new System.Drawing.Point(586, 43);
			this.checkBoxAI2StoreMax.Name = "checkBoxAI2StoreMax";
			this.checkBoxAI2StoreMax.Size = new System.Drawing.Size(74, 17);
			this.checkBoxAI2StoreMax.TabIndex = 14;
			this.checkBoxAI2StoreMax.Text = "Store Max";
			this.checkBoxAI2StoreMax.UseVisualStyleBackColor = true;
			// 
			// checkBoxAI2StoreMin
			// 
			this.checkBoxAI2StoreMin.AutoSize = true;
			this.checkBoxAI2StoreMin.Location = new System.Drawing.Point(508, 43);
			this.checkBoxAI2StoreMin.Name = "checkBoxAI2StoreMin";
			this.checkBoxAI2StoreMin.Size = new System.Drawing.Size(71, 17);
			this.checkBoxAI2StoreMin.TabIndex = 13;
			this.checkBoxAI2StoreMin.Text = "Store Min";
			this.checkBoxAI2StoreMin.UseVisualStyleBackColor = true;
			// 
			// checkBoxAI2Average
			// 
			this.checkBoxAI2Average.AutoSize = true;
			this.checkBoxAI2Average.Location = new System.Drawing.Point(508, 20);
			this.checkBoxAI2Average.Name = "checkBoxAI2Average";
			this.checkBoxAI2Average.Size = new System.Drawing.Size(66, 17);
			this.checkBoxAI2Average.TabIndex = 10;
			this.checkBoxAI2Average.Text = "Average";
			this.checkBoxAI2Average.UseVisualStyleBackColor = true;
			// 
			// checkBoxAI2Store
			// 
			this.checkBoxAI2Store.AutoSize = true;
			this.checkBoxAI2Store.Location = new System.Drawing.Point(586, 20);
			this.checkBoxAI2Store.Name = "checkBoxAI2Store";
			this.checkBoxAI2Store.Size = new System.Drawing.Size(77, 17);
			this.checkBoxAI2Store.TabIndex = 8;
			this.checkBoxAI2Store.Text = "Store Data";
			this.checkBoxAI2Store.UseVisualStyleBackColor = true;
			// 
			// unitsItemAI2Max
			// 
			this.unitsItemAI2Max.ConvertUnits = true;
			this.unitsItemAI2Max.ConvertZero = true;
			this.unitsItemAI2Max.DecimalDigits = 2;
			this.unitsItemAI2Max.Location = new System.Drawing.Point(400, 9);
			this.unitsItemAI2Max.LockDecimalDigits = false;
			this.unitsItemAI2Max.Maximum = 100000F;
			this.unitsItemAI2Max.Minimum = -100000F;
			this.unitsItemAI2Max.Name = "unitsItemAI2Max";
			this.unitsItemAI2Max.ReadOnly = false;
			this.unitsItemAI2Max.Size = new System.Drawing.Size(100, 32);
			this.unitsItemAI2Max.TabIndex = 7;
			unitsInformation3.Factors = new float[] {
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1000000F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        9800F,
        1F,
        1F,
        0F,
        0F,
        0F,
        1F,
        1F,
        1000000F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F};
			unitsInformation3.Titles = new string[] {
        "in",
        "ft",
        "in/h",
        "sqft",
        "NA",
        "NA",
        "gal",
        "MG",
        "NA",
        "fps",
        "NA",
        "NA",
        "MGD",
        "gpm",
        "mg",
        "sec",
        "NA",
        "NA",
        "F",
        "cnt",
        "NA",
        "NA",
        "NA",
        "NA",
        "TG",
        "in/m",
        "mm/V",
        "V",
        "",
        "gpd",
        "in",
        "PSI",
        "in",
        "",
        "#",
        "",
        "MGD",
        "in",
        "%",
        "dB",
        "µV",
        "#",
        ""};
			this.unitsItemAI2Max.UnitsInformation = unitsInformation3;
			this.unitsItemAI2Max.UnitsType = GARVOVAN.Profile.Utilities.Core.Units.None;
			this.unitsItemAI2Max.Value = 0F;
			// 
			// labelAI2Max
			// 
			this.labelAI2Max.AutoSize = true;
			this.labelAI2Max.Location = new System.Drawing.Point(340, 16);
			this.labelAI2Max.Name = "labelAI2Max";
			this.labelAI2Max.Size = new System.Drawing.Size(57, 13);
			this.labelAI2Max.TabIndex = 6;
			this.labelAI2Max.Text = "Max Value";
			// 
			// unitsItemAI2Min
			// 
			this.unitsItemAI2Min.ConvertUnits = true;
			this.unitsItemAI2Min.ConvertZero = true;
			this.unitsItemAI2Min.DecimalDigits = 2;
			this.unitsItemAI2Min.Location = new System.Drawing.Point(239, 9);
			this.unitsItemAI2Min.LockDecimalDigits = false;
			this.unitsItemAI2Min.Maximum = 100000F;
			this.unitsItemAI2Min.Minimum = -100000F;
			this.unitsItemAI2Min.Name = "unitsItemAI2Min";
			this.unitsItemAI2Min.ReadOnly = false;
			this.unitsItemAI2Min.Size = new System.Drawing.Size(100, 32);
			this.unitsItemAI2Min.TabIndex = 5;
			unitsInformation4.Factors = new float[] {
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1000000F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        9800F,
        1F,
        1F,
        0F,
        0F,
        0F,
        1F,
        1F,
        1000000F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F};
			unitsInformation4.Titles = new string[] {
        "in",
        "ft",
        "in/h",
        "sqft",
        "NA",
        "NA",
        "gal",
        "MG",
        "NA",
        "fps",
        "NA",
        "NA",
        "MGD",
        "gpm",
        "mg",
        "sec",
        "NA",
        "NA",
        "F",
        "cnt",
        "NA",
        "NA",
        "NA",
        "NA",
        "TG",
        "in/m",
        "mm/V",
        "V",
        "",
        "gpd",
        "in",
        "PSI",
        "in",
        "",
        "#",
        "",
        "MGD",
        "in",
        "%",
        "dB",
        "µV",
        "#",
        ""};
			this.unitsItemAI2Min.UnitsInformation = unitsInformation4;
			this.unitsItemAI2Min.UnitsType = GARVOVAN.Profile.Utilities.Core.Units.None;
			this.unitsItemAI2Min.Value = 0F;
			// 
			// labelAI2Min
			// 
			this.labelAI2Min.AutoSize = true;
			this.labelAI2Min.Location = new System.Drawing.Point(179, 16);
			this.labelAI2Min.Name = "labelAI2Min";
			this.labelAI2Min.Size = new System.Drawing.Size(54, 13);
			this.labelAI2Min.TabIndex = 4;
			this.labelAI2Min.Text = "Min Value";
			// 
			// comboBoxAI2Entity
			// 
			this.comboBoxAI2Entity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxAI2Entity.Location = new System.Drawing.Point(45, 16);
			this.comboBoxAI2Entity.Name = "comboBoxAI2Entity";
			this.comboBoxAI2Entity.Size = new System.Drawing.Size(128, 21);
			this.comboBoxAI2Entity.TabIndex = 3;
			// 
			// labelAI2Entity
			// 
			this.labelAI2Entity.AutoSize = true;
			this.labelAI2Entity.Location = new System.Drawing.Point(6, 16);
			this.labelAI2Entity.Name = "labelAI2Entity";
			this.labelAI2Entity.Size = new System.Drawing.Size(33, 13);
			this.labelAI2Entity.TabIndex = 2;
			this.labelAI2Entity.Text = "Entity";
			// 
			// groupBoxAO1
			// 
			this.groupBoxAO1.Controls.Add(this.unitsItemAO1Manual);
			this.groupBoxAO1.Controls.Add(this.labelAO1Manual);
			this.groupBoxAO1.Controls.Add(this.checkBoxAO1EnableManual);
			this.groupBoxAO1.Controls.Add(this.unitsItemAO1Max);
			this.groupBoxAO1.Controls.Add(this.labelAO1Max);
			this.groupBoxAO1.Controls.Add(this.unitsItemAO1Min);
			this.groupBoxAO1.Controls.Add(this.labelAO1Min);
			this.groupBoxAO1.Controls.Add(this.comboBoxAO1Entity);
			this.groupBoxAO1.Controls.Add(this.labelAO1);
			this.groupBoxAO1.Location = new System.Drawing.Point(3, 159);
			this.groupBoxAO1.Name = "groupBoxAO1";
			this.groupBoxAO1.Size = new System.Drawing.Size(778, 55);
			this.groupBoxAO1.TabIndex = 2;
			this.groupBoxAO1.TabStop = false;
			this.groupBoxAO1.Text = "Analog Output 1";
			// 
			// unitsItemAO1Manual
			// 
			this.unitsItemAO1Manual.ConvertUnits = true;
			this.unitsItemAO1Manual.ConvertZero = true;
			this.unitsItemAO1Manual.DecimalDigits = 2;
			this.unitsItemAO1Manual.Location = new System.Drawing.Point(563, 11);
			this.unitsItemAO1Manual.LockDecimalDigits = false;
			this.unitsItemAO1Manual.Maximum = 100000F;
			this.unitsItemAO1Manual.Minimum = -100000F;
			this.unitsItemAO1Manual.Name = "unitsItemAO1Manual";
			this.unitsItemAO1Manual.ReadOnly = false;
			this.unitsItemAO1Manual.Size = new System.Drawing.Size(100, 32);
			this.unitsItemAO1Manual.TabIndex = 10;
			unitsInformation5.Factors = new float[] {
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1000000F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        9800F,
        1F,
        1F,
        0F,
        0F,
        0F,
        1F,
        1F,
        1000000F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F};
			unitsInformation5.Titles = new string[] {
        "in",
        "ft",
        "in/h",
        "sqft",
        "NA",
        "NA",
        "gal",
        "MG",
        "NA",
        "fps",
        "NA",
        "NA",
        "MGD",
        "gpm",
        "mg",
        "sec",
        "NA",
        "NA",
        "F",
        "cnt",
        "NA",
        "NA",
        "NA",
        "NA",
        "TG",
        "in/m",
        "mm/V",
        "V",
        "",
        "gpd",
        "in",
        "PSI",
        "in",
        "",
        "#",
        "",
        "MGD",
        "in",
        "%",
        "dB",
        "µV",
        "#",
        ""};
			this.unitsItemAO1Manual.UnitsInformation = unitsInformation5;
			this.unitsItemAO1Manual.UnitsType = GARVOVAN.Profile.Utilities.Core.Units.None;
			this.unitsItemAO1Manual.Value = 0F;
			// 
			// labelAO1Manual
			// 
			this.labelAO1Manual.AutoSize = true;
			this.labelAO1Manual.Location = new System.Drawing.Point(503, 18);
			this.labelAO1Manual.Name = "labelAO1Manual";
			this.labelAO1Manual.Size = new System.Drawing.Size(42, 13);
			this.labelAO1Manual.TabIndex = 9;
			this.labelAO1Manual.Text = "Manual";
			// 
			// checkBoxAO1EnableManual
			// 
			this.checkBoxAO1EnableManual.AutoSize = true;
			this.checkBoxAO1EnableManual.Location = new System.Drawing.Point(669, 20);
			this.checkBoxAO1EnableManual.Name = "checkBoxAO1EnableManual";
			this.checkBoxAO1EnableManual.Size = new System.Drawing.Size(97, 17);
			this.checkBoxAO1EnableManual.TabIndex = 8;
			this.checkBoxAO1EnableManual.Text = "Enable Manual";
			this.checkBoxAO1EnableManual.UseVisualStyleBackColor = true;
			// 
			// unitsItemAO1Max
			// 
			this.unitsItemAO1Max.ConvertUnits = true;
			this.unitsItemAO1Max.ConvertZero = true;
			this.unitsItemAO1Max.DecimalDigits = 2;
			this.unitsItemAO1Max.Location = new System.Drawing.Point(400, 11);
			this.unitsItemAO1Max.LockDecimalDigits = false;
			this.unitsItemAO1Max.Maximum = 100000F;
			this.unitsItemAO1Max.Minimum = -100000F;
			this.unitsItemAO1Max.Name = "unitsItemAO1Max";
			this.unitsItemAO1Max.ReadOnly = false;
			this.unitsItemAO1Max.Size = new System.Drawing.Size(100, 32);
			this.unitsItemAO1Max.TabIndex = 7;
			unitsInformation6.Factors = new float[] {
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1000000F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        9800F,
        1F,
        1F,
        0F,
        0F,
        0F,
        1F,
        1F,
        1000000F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F};
			unitsInformation6.Titles = new string[] {
        "in",
        "ft",
        "in/h",
        "sqft",
        "NA",
        "NA",
        "gal",
        "MG",
        "NA",
        "fps",
        "NA",
        "NA",
        "MGD",
        "gpm",
        "mg",
        "sec",
        "NA",
        "NA",
        "F",
        "cnt",
        "NA",
        "NA",
        "NA",
        "NA",
        "TG",
        "in/m",
        "mm/V",
        "V",
        "",
        "gpd",
        "in",
        "PSI",
        "in",
        "",
        "#",
        "",
        "MGD",
        "in",
        "%",
        "dB",
        "µV",
        "#",
        ""};
			this.unitsItemAO1Max.UnitsInformation = unitsInformation6;
			this.unitsItemAO1Max.UnitsType = GARVOVAN.Profile.Utilities.Core.Units.None;
			this.unitsItemAO1Max.Value = 0F;
			// 
			// labelAO1Max
			// 
			this.labelAO1Max.AutoSize = true;
			this.labelAO1Max.Location = new System.Drawing.Point(340, 18);
			this.labelAO1Max.Name = "labelAO1Max";
			this.labelAO1Max.Size = new System.Drawing.Size(57, 13);
			this.labelAO1Max.TabIndex = 6;
			this.labelAO1Max.Text = "Max Value";
			// 
			// unitsItemAO1Min
			// 
			this.unitsItemAO1Min.ConvertUnits = true;
			this.unitsItemAO1Min.ConvertZero = true;
			this.unitsItemAO1Min.DecimalDigits = 2;
			this.unitsItemAO1Min.Location = new System.Drawing.Point(239, 9);
			this.unitsItemAO1Min.LockDecimalDigits = false;
			this.unitsItemAO1Min.Maximum = 100000F;
			this.unitsItemAO1Min.Minimum = -100000F;
			this.unitsItemAO1Min.Name = "unitsItemAO1Min";
			this.unitsItemAO1Min.ReadOnly = false;
			this.unitsItemAO1Min.Size = new System.Drawing.Size(100, 32);
			this.unitsItemAO1Min.TabIndex = 5;
			unitsInformation7.Factors = new float[] {
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1000000F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        9800F,
        1F,
        1F,
        0F,
        0F,
        0F,
        1F,
        1F,
        1000000F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F};
			unitsInformation7.Titles = new string[] {
        "in",
        "ft",
        "in/h",
        "sqft",
        "NA",
        "NA",
        "gal",
        "MG",
        "NA",
        "fps",
        "NA",
        "NA",
        "MGD",
        "gpm",
        "mg",
        "sec",
        "NA",
        "NA",
        "F",
        "cnt",
        "NA",
        "NA",
        "NA",
        "NA",
        "TG",
        "in/m",
        "mm/V",
        "V",
        "",
        "gpd",
        "in",
        "PSI",
        "in",
        "",
        "#",
        "",
        "MGD",
        "in",
        "%",
        "dB",
        "µV",
        "#",
        ""};
			this.unitsItemAO1Min.UnitsInformation = unitsInformation7;
			this.unitsItemAO1Min.UnitsType = GARVOVAN.Profile.Utilities.Core.Units.None;
			this.unitsItemAO1Min.Value = 0F;
			// 
			// labelAO1Min
			// 
			this.labelAO1Min.AutoSize = true;
			this.labelAO1Min.Location = new System.Drawing.Point(179, 16);
			this.labelAO1Min.Name = "labelAO1Min";
			this.labelAO1Min.Size = new System.Drawing.Size(54, 13);
			this.labelAO1Min.TabIndex = 4;
			this.labelAO1Min.Text = "Min Value";
			// 
			// comboBoxAO1Entity
			// 
			this.comboBoxAO1Entity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxAO1Entity.Location = new System.Drawing.Point(45, 16);
			this.comboBoxAO1Entity.Name = "comboBoxAO1Entity";
			this.comboBoxAO1Entity.Size = new System.Drawing.Size(128, 21);
			this.comboBoxAO1Entity.TabIndex = 3;
			// 
			// labelAO1
			// 
			this.labelAO1.AutoSize = true;
			this.labelAO1.Location = new System.Drawing.Point(6, 16);
			this.labelAO1.Name = "labelAO1";
			this.labelAO1.Size = new System.Drawing.Size(33, 13);
			this.labelAO1.TabIndex = 2;
			this.labelAO1.Text = "Entity";
			// 
			// groupBoxAO2
			// 
			this.groupBoxAO2.Controls.Add(this.unitsItemAO2Manual);
			this.groupBoxAO2.Controls.Add(this.labelAO2Manual);
			this.groupBoxAO2.Controls.Add(this.checkBoxAO2EnableManual);
			this.groupBoxAO2.Controls.Add(this.unitsItemAO2Max);
			this.groupBoxAO2.Controls.Add(this.labelAO2Max);
			this.groupBoxAO2.Controls.Add(this.unitsItemAO2Min);
			this.groupBoxAO2.Controls.Add(this.labelAO2Min);
			this.groupBoxAO2.Controls.Add(this.comboBoxAO2Entity);
			this.groupBoxAO2.Controls.Add(this.labelAO2);
			this.groupBoxAO2.Location = new System.Drawing.Point(3, 220);
			this.groupBoxAO2.Name = "groupBoxAO2";
			this.groupBoxAO2.Size = new System.Drawing.Size(778, 55);
			this.groupBoxAO2.TabIndex = 3;
			this.groupBoxAO2.TabStop = false;
			this.groupBoxAO2.Text = "Analog Output 2";
			// 
			// unitsItemAO2Manual
			// 
			this.unitsItemAO2Manual.ConvertUnits = true;
			this.unitsItemAO2Manual.ConvertZero = true;
			this.unitsItemAO2Manual.DecimalDigits = 2;
			this.unitsItemAO2Manual.Location = new System.Drawing.Point(563, 11);
			this.unitsItemAO2Manual.LockDecimalDigits = false;
			this.unitsItemAO2Manual.Maximum = 100000F;
			this.unitsItemAO2Manual.Minimum = -100000F;
			this.unitsItemAO2Manual.Name = "unitsItemAO2Manual";
			this.unitsItemAO2Manual.ReadOnly = false;
			this.unitsItemAO2Manual.Size = new System.Drawing.Size(100, 32);
			this.unitsItemAO2Manual.TabIndex = 10;
			unitsInformation8.Factors = new float[] {
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1000000F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        9800F,
        1F,
        1F,
        0F,
        0F,
        0F,
        1F,
        1F,
        1000000F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F};
			unitsInformation8.Titles = new string[] {
        "in",
        "ft",
        "in/h",
        "sqft",
        "NA",
        "NA",
        "gal",
        "MG",
        "NA",
        "fps",
        "NA",
        "NA",
        "MGD",
        "gpm",
        "mg",
        "sec",
        "NA",
        "NA",
        "F",
        "cnt",
        "NA",
        "NA",
        "NA",
        "NA",
        "TG",
        "in/m",
        "mm/V",
        "V",
        "",
        "gpd",
        "in",
        "PSI",
        "in",
        "",
        "#",
        "",
        "MGD",
        "in",
        "%",
        "dB",
        "µV",
        "#",
        ""};
			this.unitsItemAO2Manual.UnitsInformation = unitsInformation8;
			this.unitsItemAO2Manual.UnitsType = GARVOVAN.Profile.Utilities.Core.Units.None;
			this.unitsItemAO2Manual.Value = 0F;
			// 
			// labelAO2Manual
			// 
			this.labelAO2Manual.AutoSize = true;
			this.labelAO2Manual.Location = new System.Drawing.Point(503, 18);
			this.labelAO2Manual.Name = "labelAO2Manual";
			this.labelAO2Manual.Size = new System.Drawing.Size(42, 13);
			this.labelAO2Manual.TabIndex = 9;
			this.labelAO2Manual.Text = "Manual";
			// 
			// checkBoxAO2EnableManual
			// 
			this.checkBoxAO2EnableManual.AutoSize = true;
			this.checkBoxAO2EnableManual.Location = new System.Drawing.Point(669, 20);
			this.checkBoxAO2EnableManual.Name = "checkBoxAO2EnableManual";
			this.checkBoxAO2EnableManual.Size = new System.Drawing.Size(97, 17);
			this.checkBoxAO2EnableManual.TabIndex = 8;
			this.checkBoxAO2EnableManual.Text = "Enable Manual";
			this.checkBoxAO2EnableManual.UseVisualStyleBackColor = true;
			// 
			// unitsItemAO2Max
			// 
			this.unitsItemAO2Max.ConvertUnits = true;
			this.unitsItemAO2Max.ConvertZero = true;
			this.unitsItemAO2Max.DecimalDigits = 2;
			this.unitsItemAO2Max.Location = new System.Drawing.Point(400, 11);
			this.unitsItemAO2Max.LockDecimalDigits = false;
			this.unitsItemAO2Max.Maximum = 100000F;
			this.unitsItemAO2Max.Minimum = -100000F;
			this.unitsItemAO2Max.Name = "unitsItemAO2Max";
			this.unitsItemAO2Max.ReadOnly = false;
			this.unitsItemAO2Max.Size = new System.Drawing.Size(100, 32);
			this.unitsItemAO2Max.TabIndex = 7;
			unitsInformation9.Factors = new float[] {
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1000000F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        9800F,
        1F,
        1F,
        0F,
        0F,
        0F,
        1F,
        1F,
        1000000F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F};
			unitsInformation9.Titles = new string[] {
        "in",
        "ft",
        "in/h",
        "sqft",
        "NA",
        "NA",
        "gal",
        "MG",
        "NA",
        "fps",
        "NA",
        "NA",
        "MGD",
        "gpm",
        "mg",
        "sec",
        "NA",
        "NA",
        "F",
        "cnt",
        "NA",
        "NA",
        "NA",
        "NA",
        "TG",
        "in/m",
        "mm/V",
        "V",
        "",
        "gpd",
        "in",
        "PSI",
        "in",
        "",
        "#",
        "",
        "MGD",
        "in",
        "%",
        "dB",
        "µV",
        "#",
        ""};
			this.unitsItemAO2Max.UnitsInformation = unitsInformation9;
			this.unitsItemAO2Max.UnitsType = GARVOVAN.Profile.Utilities.Core.Units.None;
			this.unitsItemAO2Max.Value = 0F;
			// 
			// labelAO2Max
			// 
			this.labelAO2Max.AutoSize = true;
			this.labelAO2Max.Location = new System.Drawing.Point(340, 18);
			this.labelAO2Max.Name = "labelAO2Max";
			this.labelAO2Max.Size = new System.Drawing.Size(57, 13);
			this.labelAO2Max.TabIndex = 6;
			this.labelAO2Max.Text = "Max Value";
			// 
			// unitsItemAO2Min
			// 
			this.unitsItemAO2Min.ConvertUnits = true;
			this.unitsItemAO2Min.ConvertZero = true;
			this.unitsItemAO2Min.DecimalDigits = 2;
			this.unitsItemAO2Min.Location = new System.Drawing.Point(239, 9);
			this.unitsItemAO2Min.LockDecimalDigits = false;
			this.unitsItemAO2Min.Maximum = 100000F;
			this.unitsItemAO2Min.Minimum = -100000F;
			this.unitsItemAO2Min.Name = "unitsItemAO2Min";
			this.unitsItemAO2Min.ReadOnly = false;
			this.unitsItemAO2Min.Size = new System.Drawing.Size(100, 32);
			this.unitsItemAO2Min.TabIndex = 5;
			unitsInformation10.Factors = new float[] {
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1000000F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        9800F,
        1F,
        1F,
        0F,
        0F,
        0F,
        1F,
        1F,
        1000000F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F};
			unitsInformation10.Titles = new string[] {
        "in",
        "ft",
        "in/h",
        "sqft",
        "NA",
        "NA",
        "gal",
        "MG",
        "NA",
        "fps",
        "NA",
        "NA",
        "MGD",
        "gpm",
        "mg",
        "sec",
        "NA",
        "NA",
        "F",
        "cnt",
        "NA",
        "NA",
        "NA",
        "NA",
        "TG",
        "in/m",
        "mm/V",
        "V",
        "",
        "gpd",
        "in",
        "PSI",
        "in",
        "",
        "#",
        "",
        "MGD",
        "in",
        "%",
        "dB",
        "µV",
        "#",
        ""};
			this.unitsItemAO2Min.UnitsInformation = unitsInformation10;
			this.unitsItemAO2Min.UnitsType = GARVOVAN.Profile.Utilities.Core.Units.None;
			this.unitsItemAO2Min.Value = 0F;
			// 
			// labelAO2Min
			// 
			this.labelAO2Min.AutoSize = true;
			this.labelAO2Min.Location = new System.Drawing.Point(179, 16);
			this.labelAO2Min.Name = "labelAO2Min";
			this.labelAO2Min.Size = new System.Drawing.Size(54, 13);
			this.labelAO2Min.TabIndex = 4;
			this.labelAO2Min.Text = "Min Value";
			// 
			// comboBoxAO2Entity
			// 
			this.comboBoxAO2Entity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxAO2Entity.Location = new System.Drawing.Point(45, 16);
			this.comboBoxAO2Entity.Name = "comboBoxAO2Entity";
			this.comboBoxAO2Entity.Size = new System.Drawing.Size(128, 21);
			this.comboBoxAO2Entity.TabIndex = 3;
			// 
			// labelAO2
			// 
			this.labelAO2.AutoSize = true;
			this.labelAO2.Location = new System.Drawing.Point(6, 16);
			this.labelAO2.Name = "labelAO2";
			this.labelAO2.Size = new System.Drawing.Size(33, 13);
			this.labelAO2.TabIndex = 2;
			this.labelAO2.Text = "Entity";
			// 
			// groupBoxDI1
			// 
			this.groupBoxDI1.Controls.Add(this.checkBoxDI1StoreData);
			this.groupBoxDI1.Controls.Add(this.comboBoxDI1Entity);
			this.groupBoxDI1.Controls.Add(this.labelDI1);
			this.groupBoxDI1.Location = new System.Drawing.Point(3, 281);
			this.groupBoxDI1.Name = "groupBoxDI1";
			this.groupBoxDI1.Size = new System.Drawing.Size(359, 55);
			this.groupBoxDI1.TabIndex = 4;
			this.groupBoxDI1.TabStop = false;
			this.groupBoxDI1.Text = "Digital Input 1";
			// 
			// checkBoxDI1StoreData
			// 
			this.checkBoxDI1StoreData.AutoSize = true;
			this.checkBoxDI1StoreData.Location = new System.Drawing.Point(182, 20);
			this.checkBoxDI1StoreData.Name = "checkBoxDI1StoreData";
			this.checkBoxDI1StoreData.Size = new System.Drawing.Size(77, 17);
			this.checkBoxDI1StoreData.TabIndex = 8;
			this.checkBoxDI1StoreData.Text = "Store Data";
			this.checkBoxDI1StoreData.UseVisualStyleBackColor = true;
			// 
			// comboBoxDI1Entity
			// 
			this.comboBoxDI1Entity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxDI1Entity.Location = new System.Drawing.Point(45, 16);
			this.comboBoxDI1Entity.Name = "comboBoxDI1Entity";
			this.comboBoxDI1Entity.Size = new System.Drawing.Size(128, 21);
			this.comboBoxDI1Entity.TabIndex = 3;
			// 
			// labelDI1
			// 
			this.labelDI1.AutoSize = true;
			this.labelDI1.Location = new System.Drawing.Point(6, 16);
			this.labelDI1.Name = "labelDI1";
			this.labelDI1.Size = new System.Drawing.Size(33, 13);
			this.labelDI1.TabIndex = 2;
			this.labelDI1.Text = "Entity";
			// 
			// groupBoxDI2
			// 
			this.groupBoxDI2.Controls.Add(this.checkBoxDI2StoreData);
			this.groupBoxDI2.Controls.Add(this.comboBoxDI2Entity);
			this.groupBoxDI2.Controls.Add(this.labelDI2);
			this.groupBoxDI2.Location = new System.Drawing.Point(368, 281);
			this.groupBoxDI2.Name = "groupBoxDI2";
			this.groupBoxDI2.Size = new System.Drawing.Size(413, 55);
			this.groupBoxDI2.TabIndex = 5;
			this.groupBoxDI2.TabStop = false;
			this.groupBoxDI2.Text = "Digital Input 2";
			// 
			// checkBoxDI2StoreData
			// 
			this.checkBoxDI2StoreData.AutoSize = true;
			this.checkBoxDI2StoreData.Location = new System.Drawing.Point(182, 20);
			this.checkBoxDI2StoreData.Name = "checkBoxDI2StoreData";
			this.checkBoxDI2StoreData.Size = new System.Drawing.Size(77, 17);
			this.checkBoxDI2StoreData.TabIndex = 8;
			this.checkBoxDI2StoreData.Text = "Store Data";
			this.checkBoxDI2StoreData.UseVisualStyleBackColor = true;
			// 
			// comboBoxDI2Entity
			// 
			this.comboBoxDI2Entity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxDI2Entity.Location = new System.Drawing.Point(45, 16);
			this.comboBoxDI2Entity.Name = "comboBoxDI2Entity";
			this.comboBoxDI2Entity.Size = new System.Drawing.Size(128, 21);
			this.comboBoxDI2Entity.TabIndex = 3;
			// 
			// labelDI2
			// 
			this.labelDI2.AutoSize = true;
			this.labelDI2.Location = new System.Drawing.Point(6, 16);
			this.labelDI2.Name = "labelDI2";
			this.labelDI2.Size = new System.Drawing.Size(33, 13);
			this.labelDI2.TabIndex = 2;
			this.labelDI2.Text = "Entity";
			// 
			// groupBoxDO1
			// 
			this.groupBoxDO1.Controls.Add(this.comboBoxDO1Entity);
			this.groupBoxDO1.Controls.Add(this.labelDO1);
			this.groupBoxDO1.Location = new System.Drawing.Point(3, 342);
			this.groupBoxDO1.Name = "groupBoxDO1";
			this.groupBoxDO1.Size = new System.Drawing.Size(359, 55);
			this.groupBoxDO1.TabIndex = 6;
			this.groupBoxDO1.TabStop = false;
			this.groupBoxDO1.Text = "Digital Output 1";
			// 
			// comboBoxDO1Entity
			// 
			this.comboBoxDO1Entity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxDO1Entity.Location = new System.Drawing.Point(45, 16);
			this.comboBoxDO1Entity.Name = "comboBoxDO1Entity";
			this.comboBoxDO1Entity.Size = new System.Drawing.Size(128, 21);
			this.comboBoxDO1Entity.TabIndex = 3;
			// 
			// labelDO1
			// 
			this.labelDO1.AutoSize = true;
			this.labelDO1.Location = new System.Drawing.Point(6, 16);
			this.labelDO1.Name = "labelDO1";
			this.labelDO1.Size = new System.Drawing.Size(33, 13);
			this.labelDO1.TabIndex = 2;
			this.labelDO1.Text = "Entity";
			// 
			// groupBoxDO2
			// 
			this.groupBoxDO2.Controls.Add(this.comboBoxDO2Entity);
			this.groupBoxDO2.Controls.Add(this.labelDO2);
			this.groupBoxDO2.Location = new System.Drawing.Point(368, 342);
			this.groupBoxDO2.Name = "groupBoxDO2";
			this.groupBoxDO2.Size = new System.Drawing.Size(413, 55);
			this.groupBoxDO2.TabIndex = 7;
			this.groupBoxDO2.TabStop = false;
			this.groupBoxDO2.Text = "Digital Output 2";
			// 
			// comboBoxDO2Entity
			// 
			this.comboBoxDO2Entity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxDO2Entity.Location = new System.Drawing.Point(45, 16);
			this.comboBoxDO2Entity.Name = "comboBoxDO2Entity";
			this.comboBoxDO2Entity.Size = new System.Drawing.Size(128, 21);
			this.comboBoxDO2Entity.TabIndex = 3;
			// 
			// labelDO2
			// 
			this.labelDO2.AutoSize = true;
			this.labelDO2.Location = new System.Drawing.Point(6, 16);
			this.labelDO2.Name = "labelDO2";
			this.labelDO2.Size = new System.Drawing.Size(33, 13);
			this.labelDO2.TabIndex = 2;
			this.labelDO2.Text = "Entity";
			// 
			// XIOParameters
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.groupBoxDO2);
			this.Controls.Add(this.groupBoxDO1);
			this.Controls.Add(this.groupBoxDI2);
			this.Controls.Add(this.groupBoxDI1);
			this.Controls.Add(this.groupBoxAO2);
			this.Controls.Add(this.groupBoxAO1);
			this.Controls.Add(this.groupBoxAI2);
			this.Controls.Add(this.groupBoxAI1);
			this.Name = "XIOParameters";
			this.Size = new System.Drawing.Size(791, 410);
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
			this.groupBoxAI1.ResumeLayout(false);
			this.groupBoxAI1.PerformLayout();
			this.groupBoxAI2.ResumeLayout(false);
			this.groupBoxAI2.PerformLayout();
			this.groupBoxAO1.ResumeLayout(false);
			this.groupBoxAO1.PerformLayout();
			this.groupBoxAO2.ResumeLayout(false);
			this.groupBoxAO2.PerformLayout();
			this.groupBoxDI1.ResumeLayout(false);
			this.groupBoxDI1.PerformLayout();
			this.groupBoxDI2.ResumeLayout(false);
			this.groupBoxDI2.PerformLayout();
			this.groupBoxDO1.ResumeLayout(false);
			this.groupBoxDO1.PerformLayout();
			this.groupBoxDO2.ResumeLayout(false);
			this.groupBoxDO2.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
	}


}
