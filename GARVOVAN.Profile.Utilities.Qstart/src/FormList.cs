/*
 * A modal check-list dialog with two uses, picking devices or picking report entities. Each use
 * has a setter that loads the items and chooses the display property, a method that pre-checks
 * items, and a getter that reads the checked ones. The pre-check walks the items already loaded,
 * so call it after the matching setter. SelectedDevices casts to Device and SetSelectedItems casts
 * to DisplayItem, so each works only after its own setter. The title stays "Devices" in both uses.
 */
namespace GARVOVAN.Profile.Utilities.Qstart
{
    using System.Collections;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;
    using GARVOVAN.Profile.Utilities.Core;
    using GARVOVAN.Profile.Utilities.XmlConfiguration;

    /// <summary>
    /// Check list of items to choose from: the devices of a monitoring point (Devices,
    /// SetSelectedDevices, SelectedDevices), or the report's entities (Entities, SetSelectedItems,
    /// SelectedIndicies). The choice is read after ShowDialog returns OK.
    /// </summary>
    public class FormList : Form
    {
        public FormList()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The devices offered, listed by name.
        /// </summary>
        public List<Device> Devices
        {
            set
            {
                checkedListBox.Items.Clear();
                // The list shows each device by its Name property.
                checkedListBox.DisplayMember = "Name";
                checkedListBox.Items.AddRange(value.ToArray());
            }
        }

        /// <summary>
        /// Checks each offered device whose type is among the given devices'.
        /// </summary>
        public void SetSelectedDevices(List<Device> devices)
        {
            for (int i = 0; i < checkedListBox.Items.Count; i++)
            {
                DeviceType type = ((Device)checkedListBox.Items[i]).Type;
                // Matching is by type, not by identity: if the given list holds one device of some
                // type, every offered device of that type is checked. Every other device is
                // unchecked, and a null list throws.
                checkedListBox.SetItemChecked(i, devices.Exists(d => d.Type == type));
            }
        }

        /// <summary>
        /// The checked devices, in list order.
        /// </summary>
        public List<Device> SelectedDevices
        {
            get
            {
                List<Device> devices = new List<Device>();
                // CheckedItems follows list order, so the result is in the order the devices were
                // offered.
                foreach (Device device in checkedListBox.CheckedItems)
                {
                    devices.Add(device);
                }
                return devices;
            }
        }

        /// <summary>
        /// The DisplayItems offered, listed by description.
        /// </summary>
        public ArrayList Entities
        {
            set
            {
                checkedListBox.Items.Clear();
                checkedListBox.DisplayMember = "Description";
                // The items must be DisplayItem objects; otherwise SetSelectedItems fails on its
                // cast.
                checkedListBox.Items.AddRange(value.ToArray());
            }
        }

        /// <summary>
        /// Checks each entity whose DisplaySelected is set.
        /// </summary>
        public void SetSelectedItems()
        {
            for (int i = 0; i < checkedListBox.Items.Count; i++)
            {
                // Each item is checked or unchecked to match its flag, so any earlier checks are
                // overwritten.
                checkedListBox.SetItemChecked(i, ((DisplayItem)checkedListBox.Items[i]).DisplaySelected);
            }
        }

        /// <summary>
        /// Positions of the checked items, in list order.
        /// </summary>
        public List<int> SelectedIndicies
        {
            get
            {
                List<int> indices = new List<int>();
                // The indices are positions in the list as loaded through Entities; checking the
                // first and third items gives 0 and 2. They point back into the same ArrayList
                // only if it was not reordered.
                foreach (int index in checkedListBox.CheckedIndices)
                {
                    indices.Add(index);
                }
                return indices;
            }
        }

        #region Windows Form Designer generated code

        private CheckedListBox checkedListBox;
        private Button buttonOK;
        private Button buttonCancel;

        private void InitializeComponent()
        {
            this.checkedListBox = new CheckedListBox();
            this.buttonOK = new Button();
            this.buttonCancel = new Button();
            this.SuspendLayout();
            // 
            // checkedListBox
            // 
            this.checkedListBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.checkedListBox.CheckOnClick = true;
            this.checkedListBox.IntegralHeight = false;
            this.checkedListBox.Location = new Point(12, 12);
            this.checkedListBox.Name = "checkedListBox";
            this.checkedListBox.Size = new Size(260, 300);
            this.checkedListBox.TabIndex = 0;
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.buttonOK.DialogResult = DialogResult.OK;
            this.buttonOK.Location = new Point(116, 322);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new Size(75, 23);
            this.buttonOK.TabIndex = 1;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.Location = new Point(197, 322);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new Size(75, 23);
            this.buttonCancel.TabIndex = 2;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // FormList
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new Size(284, 357);
            this.Controls.Add(this.checkedListBox);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormList";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Devices";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
