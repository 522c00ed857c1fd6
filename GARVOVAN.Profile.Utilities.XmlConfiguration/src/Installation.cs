/*
 * Base class for all installations, holding the fields they share: type, group number, devices,
 * descriptions, elevation, position, closest rain gauge, drainage basin and general descriptions.
 * Subclasses assign type in their constructors, since Type has no setter, and their Equals
 * overrides call this one first, so every comparison begins here. Equals appends a text message to
 * the shared mismatches list for each difference it reports, and subclasses add to the same list.
 * CompareTo orders installations by group number only.
 */
using System;
using System.Xml.Serialization;
using System.Collections.Generic;

using GARVOVAN.Profile.Utilities.Core;

namespace GARVOVAN.Profile.Utilities.XmlConfiguration
{
	public abstract class Installation : IComparable
	{
		#region Variables

		/// <summary>
		/// Installation type
		/// </summary>
		protected InstallationType type = InstallationType.IT_RAIN;
		/// <summary>
		/// Installation Group Number
		/// </summary>
		protected short number = 0;
		/// <summary>
		/// List of built in and user-defined Device types
		/// </summary>
		protected List<Device> devices = new List<Device>();
		/// <summary>
		/// Side works and bridge pier description.
		/// </summary>
		protected string description = string.Empty;
		/// <summary>
		/// Installation elevation
		/// </summary>
		protected float elevation = 0.0f;
		/// <summary>
		/// Installation Latitude
		/// </summary>
		protected double latitude = 0.0;
		/// <summary>
		/// Installation Longitude
		/// </summary>
		protected double longitude = 0.0;
		/// <summary>
		/// Closest rain gauge installation
		/// </summary>
		protected string closestRainGauge = string.Empty;
		/// <summary>
		/// Drainage Basin number
		/// </summary>
		protected short drainageBasinNumber = 0;
		/// <summary>
		/// Optional installation general descriptions
		/// </summary>
		protected List<string> generalDescriptions = new List<string>();

		/// <summary>
		/// List of spec mismatch descriptions
		/// Set by the Equals() method
		/// Is not serialized
		/// </summary>
		protected List<string> mismatches = new List<string>();

		#endregion Variables

		public Installation()
		{
		}

		public InstallationType Type
		{
			// Has no setter; subclass constructors assign the protected field, which starts as
			// IT_RAIN.
			get { return type; }
		}

		public short Number
		{
			get { return number; }
			set { number = value; }
		}

		public string Description
		{
			get { return description; }
			set { description = value; }
		}

		public List<Device> Devices
		{
			get { return devices; }
			set { devices = value; }
		}

		public string ClosestRainGauge
		{
			get { return closestRainGauge; }
			set { closestRainGauge = value; }
		}

		public short DrainageBasinNumber
		{
			get { return drainageBasinNumber; }
			set { drainageBasinNumber = value; }
		}

		public List<string> GeneralDescriptions
		{
			get { return generalDescriptions; }
			set { generalDescriptions = value; }
		}

		public float Elevation
		{
			get { return elevation; }
			set { elevation = value; }
		}

		public double Latitude
		{
			get { return latitude; }
			set { latitude = value; }
		}

		public double Longitude
		{
			get { return longitude; }
			set { longitude = value; }
		}

		/// <summary>
		/// List of spec mismatch descriptions
		/// Set by the Equals() method
		/// Is not serialized
		/// </summary>
		[XmlIgnore]
		public List<string> Mismatches
		{
			get { return mismatches; }
		}

		/// <summary>
		/// IComparable
		/// </summary>
		public int CompareTo(object obj)
		{
			if (obj == null)
			{
				throw new ArgumentNullException();
			}
			if (obj is Installation)
			{
				var installation = (Installation)obj;
				// Installations numbered 3 and 7 compare negative, and equal numbers give 0
				// regardless of any other field.
				return number.CompareTo(installation.Number);
			}
			else
			{
				throw new ArgumentException();
			}
		}

		public override bool Equals(object obj)
		{
			var equals = false;
			if (obj != null && obj is Installation)
			{
				var installation = (Installation)obj;
				// Text fields are compared ignoring case, so "North" and "north" match, while the
				// numeric fields and coordinates must be exactly equal.
				if (string.Compare(closestRainGauge, installation.closestRainGauge, true) == 0 &&
					string.Compare(description, installation.description, true) == 0 &&
					drainageBasinNumber == installation.drainageBasinNumber &&
					elevation == installation.elevation &&
					latitude == installation.latitude &&
					longitude == installation.longitude &&
					number == installation.number &&
					type == installation.type)
				{
					if (devices.Count == installation.devices.Count)
					{
						var tmp = true;
						// Both device lists are sorted in place before the positional compare, so
						// device order does not matter but the other installation's list is
						// reordered as a side effect; Device must be comparable for the sort to
						// succeed.
						devices.Sort();
						installation.devices.Sort();
						for (int i = 0; i < devices.Count; i++)
						{
							if (!devices[i].Equals(installation.devices[i]))
							{
								mismatches.Add(string.Format("Installation {0} parameters", devices[i].Name));
								tmp = false;
								break;
							}
						}

						// General descriptions are checked only after all devices match, and
						// unlike devices they are compared in their stored order, ignoring case.
						if (tmp)
						{
							if (generalDescriptions.Count == installation.generalDescriptions.Count)
							{
								var tmp2 = true;
								for (int i = 0; i < generalDescriptions.Count; i++)
								{
									if (string.Compare(generalDescriptions[i],
													   installation.generalDescriptions[i], true) != 0)
									{
										mismatches.Add("Installation general descriptions");
										tmp2 = false;
										break;
									}
								}
								equals = tmp2;
							}
							else
							{
								mismatches.Add("Installation general descriptions count");
							}
						}
					}
					else
					{
						mismatches.Add("Installation device count");
					}

				}
				else
				{
					// Each scalar field is tested again so that every differing one is reported
					// separately; devices and general descriptions are not examined when any of
					// these fields differ.
					if (string.Compare(closestRainGauge, installation.closestRainGauge, true) != 0)
					{
						mismatches.Add("Installation closest rain gauge");
					}
					if (string.Compare(description, installation.description, true) != 0)
					{
						mismatches.Add("Installation description");
					}
					if (drainageBasinNumber != installation.drainageBasinNumber)
					{
						mismatches.Add("Installation drainage basin number");
					}
					if (elevation != installation.elevation)
					{
						mismatches.Add("Installation elevation");
					}
					if (latitude != installation.latitude)
					{
						mismatches.Add("Installation latitude");
					}
					if (longitude != installation.longitude)
					{
						mismatches.Add("Installation longitude");
					}
					if (number != installation.number)
					{
						mismatches.Add("Installation number");
					}
					if (type != installation.type)
					{
						mismatches.Add("Installation type");
					}
				}
			}
			return equals;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
	}
}
