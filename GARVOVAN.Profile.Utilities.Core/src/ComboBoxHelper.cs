using System;
using System.Collections;
using System.Reflection;
using System.Windows.Forms;

namespace GARVOVAN.Profile.Utilities.Core
{
	/// <summary>
	/// Utility class to populate comboboxes with lists..
	/// </summary>
	public class ComboBoxHelper
	{
		/// <summary>
		/// Default constructor.
		/// </summary>
		public ComboBoxHelper()
		{
		}

		/// <summary>
		/// The names of an enum in declared order, each value once: a later name of a value is an
		/// alias, not another entry.
		/// </summary>
		public static string[] GetDistinctNames(Type enumType)
		{
			ArrayList names = new ArrayList();
			ArrayList values = new ArrayList();
			foreach (FieldInfo field in enumType.GetFields(BindingFlags.Public | BindingFlags.Static))
			{
				object value = field.GetValue(null);
				if (!values.Contains(value))
				{
					values.Add(value);
					names.Add(field.Name);
				}
			}
			return (string[])names.ToArray(typeof(string));
		}

		/// <summary>
		/// Display string in string pair array.
		/// </summary>
		/// <param name="val">value for index.</param>
		public static string GetComboBoxPairsString(string entries, int val)
		{
			string ret = null;

			try
			{
				//  split out lines
				string [] entryArr = entries.Split(';');

				//  search string for user selected value...
				foreach (string entry in entryArr)
				{
					//  check whether delimiter is , or |
					char delim = ',';
					// The delimiter is chosen per entry, so "Low,0;High|1" mixes both forms. The
					// first entry whose value matches wins. A non-numeric value throws and is
					// rewrapped below.
					if (entry.IndexOf('|') != -1)
						delim = '|';

					//  split out description and value
					string [] strArr = entry.Split(delim);

					//  make sure we split into 2...
					if (strArr.Length == 2  &&  Convert.ToInt32(strArr[1]) == val)
					{
						//  found it....
						ret = strArr[0];
						break;
					}
				}
			}
			catch (Exception ex)
			{
				throw new ApplicationException("Error searching entries: " + ex.Message);
			}

			// Returns null when no entry matches.
			return ret;
		}

		/// <summary>
		/// Retrieves the value of a specific description string.
		/// </summary>
		/// <param name="entries">string containing description value pairs.</param>
		/// <param name="description">description to search for.</param>
		public static int GetComboBoxPairsValue(string entries, string description)
		{
			// Stays -1 when no description matches. Only ',' is recognised as the delimiter here.
			int val = -1;

			try
			{
				//  split out lines
				string [] entryArr = entries.Split(';');

				//  search string for user selected value...
				foreach (string entry in entryArr)
				{
					//  stringify into descriptions
					string [] strArr = entry.Split(',');

					//  make sure we split into 2...
					if (strArr.Length == 2)
					{
						// The description comparison ignores case.
						if (string.Compare(description, strArr[0], true) == 0)
						{
							//  found it....
							val = Convert.ToInt32(strArr[1]);
							break;
						}
					}
				}
			}
			catch (Exception ex)
			{
				throw new ApplicationException("Error searching entries:" + ex.Message);
			}

			return val;
		}

		/// <summary>
		/// Loads a combo box with a custom ComboBoxPair objects
		/// </summary>
		/// <param name="comboBox">combo box to load.</param>
		/// <param name="entries">line style description.</param>
		public static void LoadComboBoxPairs(ComboBox comboBox, string entries)
		{
			if (entries == null)
				throw new ArgumentNullException("Entries", string.Format("ComboBox {0} entries are null", comboBox.Name));

			try
			{
				ArrayList list = new ArrayList();

				//  split out lines
				string [] entryArr = entries.Split(';');

				foreach (string entry in entryArr)
				{
					//  stringify into descriptions
					string [] strArr = entry.Split(',');

					//  make sure we split into 2...
					if (strArr.Length == 2)
					{
						// Entries that do not split into exactly two parts are skipped. For
						// example, the empty piece after a trailing ';' is skipped.
						list.Add(new ComboBoxPair(strArr[0], Convert.ToInt32(strArr[1])));
					}
				}

				// DisplayMember and ValueMember name properties on the list items, so they must
				// match the property names of ComboBoxPair.
				comboBox.DataSource = list;
				comboBox.DisplayMember = "Description";
				comboBox.ValueMember = "Value";
			}
			catch (Exception ex)
			{
				throw new ApplicationException("Error loading combo box " + comboBox.Name + ": " + ex.Message);
			}
		}

		/// <summary>
		/// Loads a combo box with a custom ComboBoxPairFloat objects
		/// </summary>
		/// <param name="comboBox">object instance.</param>
		/// <param name="entries">line style description.</param>
		public static void LoadComboBoxPairsFloat(ComboBox comboBox, string entries)
		{
			if (entries == null)
				throw new ArgumentNullException("Entries", "ComboBox entries are null");

			try
			{
				ArrayList list = new ArrayList();

				//  split out lines
				string [] entryArr = entries.Split(';');

				foreach (string entry in entryArr)
				{
					//  stringify into descriptions
					string [] strArr = entry.Split(',');

					//  make sure we split into 2...
					if (strArr.Length == 2)
					{
						list.Add(new ComboBoxPairFloat(strArr[0], Convert.ToSingle(strArr[1])));
					}
				}

				comboBox.DataSource = list;
				comboBox.DisplayMember = "Description";
				comboBox.ValueMember = "Value";
			}
			catch (Exception ex)
			{
				throw new ApplicationException("Error loading combo box " + comboBox.Name + ": " + ex.Message);
			}
		}

		/// <summary>
		/// Loads a combo box with a list of strings.
		/// </summary>
		/// <param name="comboBox">object instance.</param>
		/// <param name="entries">line style description.</param>
		public static void LoadComboBox(ComboBox comboBox, string entries)
		{
			if (entries == null)
				throw new ArgumentNullException("Entries", "ComboBox entries are null");

			try
			{
				// split out lines
				string [] strArr = entries.Split(';');
				// Every piece becomes an item, including empty ones. For example, "A;;B" yields
				// three items.
				comboBox.DataSource = strArr;

			}
			catch (Exception ex)
			{
				throw new ApplicationException("Error loading combo box " + comboBox.Name + ": " + ex.Message);
			}
		}

		/// <summary>
		/// Loads a combo box with a custom ComboBoxPairFloat objects.
		/// Uses | instead of , to separate description from value
		/// </summary>
		/// <param name="comboBox">object instance.</param>
		/// <param name="entries">line style description.</param>
		public static void LoadComboBoxPairsFloatNew(ComboBox comboBox, string entries)
		{
			if (entries == null)
				throw new ArgumentNullException("Entries", "ComboBox entries are null");

			try
			{
				ArrayList list = new ArrayList();

				//  split out lines
				string [] entryArr = entries.Split(';');

				foreach (string entry in entryArr)
				{
					//  stringify into descriptions
					string [] strArr = entry.Split('|');

					//  make sure we split into 2...
					if (strArr.Length == 2)
					{
						// The same as LoadComboBoxPairsFloat, except the description and value are
						// separated by '|'.
						list.Add(new ComboBoxPairFloat(strArr[0], Convert.ToSingle(strArr[1])));
					}
				}

				comboBox.DataSource = list;
				comboBox.DisplayMember = "Description";
				comboBox.ValueMember = "Value";
			}
			catch (Exception ex)
			{
				throw new ApplicationException("Error loading combo box " + comboBox.Name + ": " + ex.Message);
			}
		}

		/// <summary>
		/// Formats an enum value.
		/// </summary>
		/// <param name="typeName">enum type</param>
		/// <returns>string with spaces between words.</returns>
		public static string FormatEnumType(string typeName)
		{
			if (typeName == null)
				return string.Empty;

			string formatted = string.Empty;

			//  iterate through letters...
			for (int n = 0; n < typeName.Length; ++n)
			{
				// A space goes before an upper-case letter or digit unless the previous character
				// is upper case, punctuation, a separator or a symbol. The first and last
				// characters never get a space. For example, "FlowLoss" becomes "Flow Loss", and
				// "ABC" stays "ABC".
				if ((char.IsNumber(typeName, n) || char.IsUpper(typeName, n))  &&  n != 0  &&  n != (typeName.Length - 1))
				{
					char lastChar = typeName[n-1];

					if (!char.IsPunctuation(lastChar) && !char.IsUpper(lastChar) && !char.IsPunctuation(lastChar) && !char.IsSeparator(lastChar) && !char.IsSymbol(lastChar))
						formatted += " ";
				}

				formatted += typeName[n].ToString();
			}

			return formatted;
		}
	}
}
