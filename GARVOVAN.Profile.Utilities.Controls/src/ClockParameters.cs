/*
 * Builds a control for choosing the month, day and hour at which daylight saving time and standard
 * time begin. The constructor fills every combo box from semicolon-separated "text,value" lists
 * passed to ComboBoxHelper.LoadComboBoxPairs. Each month box's change handler rebuilds the
 * matching day box so its days fit the chosen month. The six int properties read and write the
 * selected values directly.
 */
namespace GARVOVAN.Profile.Utilities.Controls {
    using System;
    using System.Windows.Forms;
    using System.Globalization;

    //--------------------------------------------------------------------------------
    public partial class ClockParameters : BaseControl {
        //--------------------------------------------------------------------------------
        public ClockParameters() {
            // The designer must create the combo boxes before LoadComboBoxes fills them, so this
            // call has to come first.
            this.InitializeComponent();
            this.LoadResourceManager();

            this.LoadComboBoxes();
        }

        //--------------------------------------------------------------------------------
        public int DSTMonth {
            // Each getter unboxes SelectedValue to int, so a box with no selection makes the read
            // throw instead of returning a default.
            get {
                return (int)this.comboBoxDSTMonth.SelectedValue;
            }
            set {
                this.comboBoxDSTMonth.SelectedValue = value;
            }
        }

        //--------------------------------------------------------------------------------
        public int DSTDay {
            get {
                return (int)this.comboBoxDSTDay.SelectedValue;
            }
            set {
                this.comboBoxDSTDay.SelectedValue = value;
            }
        }

        //--------------------------------------------------------------------------------
        public int DSTHour {
            get {
                return (int)this.comboBoxDSTHour.SelectedValue;
            }
            set {
                this.comboBoxDSTHour.SelectedValue = value;
            }
        }

        //--------------------------------------------------------------------------------
        public int StandardMonth {
            get {
                return (int)this.comboBoxStandardMonth.SelectedValue;
            }
            set {
                this.comboBoxStandardMonth.SelectedValue = value;
            }
        }

        //--------------------------------------------------------------------------------
        public int StandardDay {
            get {
                return (int)this.comboBoxStandardDay.SelectedValue;
            }
            set {
                this.comboBoxStandardDay.SelectedValue = value;
            }
        }

        //--------------------------------------------------------------------------------
        public int StandardHour {
            get {
                return (int)this.comboBoxStandardHour.SelectedValue;
            }
            set {
                this.comboBoxStandardHour.SelectedValue = value;
            }
        }

        //--------------------------------------------------------------------------------
        // private
        //--------------------------------------------------------------------------------
        private void LoadComboBoxes() {
            // months
            string list = null;
            // MonthNames can hold a 13th entry that is an empty string; the Length check skips any
            // empty name.
            string[] monthNames = CultureInfo.CurrentCulture.DateTimeFormat.MonthNames;
            for( int i=0; i<monthNames.Length; ++i ) { 
               if( monthNames[i].Length == 0 ) {
                   continue;
               }
               // The separator goes before every entry after index 0, giving, for example,
               // "January,1;February,2".
               if( i != 0 ) {
                   list += ";";
               }
               // Each value is the index plus one, so months run from 1 to 12 as DateTime expects.
               list += string.Format( "{0},{1}", monthNames[i], i+1 );
            }

            // DST
            GARVOVAN.Profile.Utilities.Core.ComboBoxHelper.LoadComboBoxPairs( this.comboBoxDSTMonth, list );
            // The handler is attached only after the list is loaded, so it does not run during
            // loading; the direct call that follows fills the day box for the initial selection.
            this.comboBoxDSTMonth.SelectedValueChanged += new EventHandler( comboBoxMonth_SelectedValueChanged );
            this.comboBoxMonth_SelectedValueChanged( this.comboBoxDSTMonth, null );
            
            // standard
            GARVOVAN.Profile.Utilities.Core.ComboBoxHelper.LoadComboBoxPairs( this.comboBoxStandardMonth, list );
            this.comboBoxStandardMonth.SelectedValueChanged += new EventHandler( comboBoxMonth_SelectedValueChanged );
            this.comboBoxMonth_SelectedValueChanged( this.comboBoxStandardMonth, null );

            // Builds 24 entries with 12-hour text and 24-hour values, e.g. i=0 gives "12AM,0",
            // i=12 gives "12PM,12" and i=13 gives "1PM,13".
            string hours = null;
            for( int i=0; i<24; ++i ) {
                if( i != 0 ) {
                    hours += ";";
                }
                if( i == 0 ) {
                    hours += "12AM,0";
                } else if( i >= 1 && i <= 11 ) {
                    hours += string.Format( "{0}AM,{1}", i, i );
                } else if( i == 12 ) {
                    hours += string.Format( "12PM,12" );
                } else if( i >= 13 && i <= 23 ) {
                    hours += string.Format( "{0}PM,{1}", (i-12), i );
                }
            }
            GARVOVAN.Profile.Utilities.Core.ComboBoxHelper.LoadComboBoxPairs( this.comboBoxDSTHour, hours );
            GARVOVAN.Profile.Utilities.Core.ComboBoxHelper.LoadComboBoxPairs( this.comboBoxStandardHour, hours );
        }

        //--------------------------------------------------------------------------------
        private void comboBoxMonth_SelectedValueChanged( object sender, EventArgs e ) {
            // One handler serves both month boxes; any sender other than the DST month box is
            // paired with the standard day box.
            ComboBox monthComboBox = (ComboBox)sender;
            ComboBox dayComboBox;
            if( monthComboBox == this.comboBoxDSTMonth ) {
                dayComboBox = this.comboBoxDSTDay;
            } else {
                dayComboBox = this.comboBoxStandardDay;
            }
            
            // DataSource is cleared first because Windows Forms does not allow changes to Items
            // while a data source is bound.
            dayComboBox.DataSource = null;
            dayComboBox.Items.Clear();

            // With no month selected, the day box is left empty.
            if( monthComboBox.SelectedValue != null ) {
                int month = (int)monthComboBox.SelectedValue;

                // 2012 is a leap year, so February always offers 29 days and a saved day of 29
                // stays selectable.
                int days = System.DateTime.DaysInMonth( 2012, month );

                string list = null;
                for( int i=1; i<=days; ++i ) { 
                    if( i != 1 ) {
                        list += ";";
                    }
                    // The day number is both text and value, e.g. a 30-day month gives "1, 1;2,
                    // 2;...;30, 30".
                    list += string.Format( "{0}, {0}", i );
                }

                GARVOVAN.Profile.Utilities.Core.ComboBoxHelper.LoadComboBoxPairs( dayComboBox, list );
            }
        }
    }
}
