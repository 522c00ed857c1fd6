/*
 * A user control with three drop-down lists for flow, depth and velocity type and a store-data
 * check box. Callers fill each list with a Load method, then read or set the chosen item's value
 * as a short. Each Load method must run with a non-empty list before that list's type can be set.
 */
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace GARVOVAN.Profile.Utilities.Controls
{
    public partial class FlowParameters : BaseControl
    {
        public FlowParameters()
        {
            InitializeComponent();
        }

        #region Public methods

        public short FlowType
        {
            get
            {
                // When nothing is selected, or the list was loaded empty or null, this returns 0.
                short type = 0;

                if (comboBoxFlowType.SelectedValue != null)
                {
                    // SelectedValue must hold a boxed int to unbox. It is then narrowed to short,
                    // unchecked by default, so 40000 would become -25536.
                    type = (short)(int)comboBoxFlowType.SelectedValue;
                }
                return type;
            }
            set
            {
                // The value is widened to int so it matches the int Value members. With an empty
                // ValueMember, meaning no non-empty list was ever loaded, the ComboBox throws
                // InvalidOperationException.
                comboBoxFlowType.SelectedValue = (int)value;
            }
        }

        public short DepthType
        {
            get
            {
                short type = 0;

                if (comboBoxDepthType.SelectedValue != null)
                {
                    type = (short)(int)comboBoxDepthType.SelectedValue;
                }
                return type;
            }
            set
            {
                comboBoxDepthType.SelectedValue = (int)value;
            }
        }

        public short VelocityType
        {
            get
            {
                short type = 0;

                if (comboBoxVelocityType.SelectedValue != null)
                {
                    type = (short)(int)comboBoxVelocityType.SelectedValue;
                }
                return type;
            }
            set
            {
                comboBoxVelocityType.SelectedValue = (int)value;
            }
        }

        public bool StoreData
        {
            get
            {
                return checkBoxStoreData.Checked;
            }
            set
            {
                checkBoxStoreData.Checked = value;
            }
        }

        #endregion

        #region Populate with data

        public void LoadFlowTypes(ArrayList flowTypes)
        {
            // The old DataSource is released first, because Items.Clear throws while a data source
            // is bound.
            comboBoxFlowType.DataSource = null;
            comboBoxFlowType.Items.Clear();

            // A null or empty list leaves the box unbound and empty.
            if (flowTypes != null && flowTypes.Count > 0)
            {
                comboBoxFlowType.DataSource = flowTypes;
                // Each item must expose public Description and Value properties, and Value must be
                // an int for the type getters.
                comboBoxFlowType.DisplayMember = "Description";
                comboBoxFlowType.ValueMember = "Value";
            }
        }
        /// <summary>
        /// Same steps as LoadFlowTypes, for the depth list.
        /// </summary>
        public void LoadDepthTypes(ArrayList depthTypes)
        {
            comboBoxDepthType.DataSource = null;
            comboBoxDepthType.Items.Clear();

            if (depthTypes != null && depthTypes.Count > 0)
            {
                comboBoxDepthType.DataSource = depthTypes;
                comboBoxDepthType.DisplayMember = "Description";
                comboBoxDepthType.ValueMember = "Value";
            }
        }
        /// <summary>
        /// Same steps as LoadFlowTypes, for the velocity list.
        /// </summary>
        public void LoadVelocityTypes(ArrayList velTypes)
        {
            comboBoxVelocityType.DataSource = null;
            comboBoxVelocityType.Items.Clear();

            if (velTypes != null && velTypes.Count > 0)
            {
                comboBoxVelocityType.DataSource = velTypes;
                comboBoxVelocityType.DisplayMember = "Description";
                comboBoxVelocityType.ValueMember = "Value";
            }
        }
        #endregion
    }
}
