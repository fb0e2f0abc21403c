using System;
using System.Collections.Generic;
using ltfsadminlib;
using System.Text.RegularExpressions;

namespace LtfsGuiLeAdmin
{
	/// <summary>
	/// Local representation of Cartridge
	/// </summary>
	///
	/// Property name is listed as follow:
	/// 
	/// Barcode:		[obj_id]
	/// Slot Type:		[obj_cart.slot_type]
	/// Address:		[obj_cart.slot]
	/// Capacity:		[obj_cart.total_cap]
	/// Remaining:		[obj_cart.remaining_cap]
	/// Status:			[obj_cart.status]
	///
	public class CCartridge
	{
		#region Unit of Capacity

		/// <summary>
		/// Capacity units are binary multiples; each step is 1024 times the previous, so OneTiB is
		/// 2^40 bytes.
		/// </summary>
		public const ulong	OneB		= (1UL);
		public const ulong	OneKiB	= (1024UL);
		public const ulong	OneMiB	= (1024UL * 1024);
		public const ulong	OneGiB	= (1024UL * 1024 * 1024);
		public const ulong	OneTiB	= (1024UL * 1024 * 1024 * 1024);

		#endregion Unit of Capacity

		#region Constructors

		/// <summary>
		/// Construct from Cartridge object
		/// </summary>
		/// <param name="c">Base data object</param>
		public CCartridge(Cartridge c)
		{
			obj_cart = c;
		}

		#endregion Constructors

		#region Cartridge friendly properties

		/// <summary>
		/// Accessor to Cartridge.obj_id (must be unique, read only)
		/// </summary>
		public string Label
		{
			get {return(obj_cart.obj_id);}
		}

		/// <summary>
		/// Slot type accessor (dev, slot?)
		/// </summary>
		public string SlotType
		{
			get {return(obj_cart.slot_type);}
		}

		/// <summary>
		/// Address number accessor
		/// </summary>
		public int SlotAddress
		{
			get {return(obj_cart.slot);}
		}

		/// <summary>
		/// Cartridge total capacity.
		/// Use with IsCapacityValid property.
		/// </summary>
		/// 
		/// <returns>Capacity in bytes.</returns>
		public ulong Capacity
        {
            // The backing total_cap is a count of MiB; multiplying by OneMiB gives bytes, e.g.
            // 2500000 MiB becomes 2621440000000 bytes.
            get { return (ulong)obj_cart.total_cap * OneMiB; }
		}

		/// <summary>
		/// Cartridge available data storage.
		/// Use with IsCapacityValid property.
		/// </summary>
		/// 
		/// <returns>Capacity in bytes.</returns>
        public ulong Remaining
        {
            // Same MiB-to-bytes conversion as Capacity, so Remaining and Capacity stay directly
            // comparable.
            get { return (ulong)obj_cart.remaining_cap * OneMiB; }
		}

		/// <summary>
		/// Accessor to Cartridge.status
		/// </summary>
		public string Status
		{
			get {return(obj_cart.status);}
		}

		/// <summary>
		/// Snapshot history of the drive
		/// </summary>
		public IList<CRollbackPoint> RollbackPointList
		{
			get;
			set;
		}

		/// <summary>
		/// Reference to main data
		/// </summary>
		public Cartridge obj_cart
		{
			get;
			set;
		}

		#endregion Cartridge friendly properties

		#region Display frontend

		/// <summary>
		/// Option for showing cartridge label
		/// </summary>
		public string DisplayLabel
		{
			get {return(Label);}
		}

		#endregion Display frontend

		#region Tool function

		/// <summary>
		/// Generate the string mapping from an eSlotType. Used for display purpose.
		/// </summary>
		/// <param name="eSlotType">Input</param>
		/// <returns>String format</returns>
		public static string GetSlotTypeString(ESlotType eSlotType)
		{
			string ret;

			switch (eSlotType)
			{
				case ESlotType.Unkown:
					ret = "Unknown";
					break;

				case ESlotType.MediumTransportElement:
					ret = "Robot";
					break;

				case ESlotType.MediumStorageElement:
					ret = "Storage Slot";
					break;

				case ESlotType.ImportExportSlot:
					ret = "Import/Export slot";
					break;

				case ESlotType.DataTransferElement:
					ret = "Drive";
					break;

				default:
					ret = "Unparseable";
					break;
			}

			return(ret);
		}

		/// <summary>
		/// Generate the string mapping from the raw string. Used for display purpose.
		/// </summary>
		/// <param name="type">Input</param>
		/// <returns>String format</returns>
		public static string GetSlotTypeString(string type)
		{
			string ret;

			switch (type)
			{
				case "Unknown":
					ret = "Unknown";
					break;

				case "Medium transport element":
					ret = "Robot";
					break;

				case "Medium storage element":
					ret = "Storage Slot";
					break;

				case "Import/Export slot":
					ret = "Import/Export slot";
					break;

				case "Data transfer element":
					ret = "Drive";
					break;

				default:
					ret = "Unparseable";
					break;
			}

			return(ret);
		}

		/// <summary>
		/// Generate the string mapping from the raw string. Used for display purpose.
		/// </summary>
		/// <param name="type">Input</param>
		/// <returns>String format</returns>
		public static string GetSlotTypeString_Filter(string type)
		{
			// Inverse of the string overload of GetSlotTypeString: turns a display name back into
			// the raw slot type text that CCartridge.SlotType holds, so filters can compare
			// against raw values.
			string ret;

			switch (type)
			{
				case "Unknown":
					ret = "Unknown";
					break;

				case "Robot":
					ret = "Medium transport element";
					break;

				case "Storage Slot":
					ret = "Medium storage element";
					break;

				case "Import/Export slot":
					ret = "Import/Export slot";
					break;

				case "Drive":
					ret = "Data transfer element";
					break;

				default:
					ret = "Unparseable";
					break;
			}

			return(ret);
		}

		/// <summary>
		/// Accessor to Slot Type display string
		/// </summary>
		public string DisplayLocation
		{
            // Uses the raw-string overload, so any slot type text outside the five known values
            // shows as "Unparseable".
            get { return GetSlotTypeString(obj_cart.slot_type); }
        }

		/// <summary>
		/// Accessor to Capacity display string
		/// </summary>
		public string DisplayCapacity
		{
			get
			{
				try
				{
					// "-" marks a status whose capacity figures are not trusted; an exception
					// while formatting yields an empty cell instead of breaking the grid.
					return(IsCapacityValid ? FormatKibibyte(Capacity) : "-");
				}
				catch (Exception)
				{
					return("");
				}
			}
		}

		public string DisplayRemaining
		{
			get
			{
				try
				{
					return(IsCapacityValid ? FormatKibibyte(Remaining) : "-");
				}
				catch (Exception)
				{
					return("");
				}
			}
		}

		public string DisplayStatus
		{
			get {return(obj_cart.status);}
		}

		// It means that message 'GetStatus' should be called before fetching filesystem
		/// <summary>
		/// Is read/write access available?
		/// </summary>
		public bool IsFileSystemAccessible
		{
			get
			{
				bool blnResult = false;

				// Matching is on exact status text, so a change in spelling or case from the
				// library makes the cartridge count as not accessible.
				switch (Status)
				{
					case "Unknown":				// Not tested
					case "Valid LTFS":
					case "Write Protected":
					case "Warning":
					case "Critical":
						blnResult = true;
						break;
						
					default:			// Other text are considered as disable
						blnResult = false;
						break;
				}

				return(blnResult);
			}
		}

		// It means that message 'GetStatus' should be called before fetching filesystem
		/// <summary>
		/// Does Capacity and Remaining tell correct value?
		/// </summary>
		public bool IsCapacityValid
		{
			get
			{
				bool blnResult = false;

				// "Unknown" is accepted by IsFileSystemAccessible but not here, so an untested
				// cartridge can be opened yet shows "-" for its capacities.
				switch (Status)
				{
					case "Valid LTFS":
					case "Write Protected":
					case "Warning":
					case "Critical":
						// Capacity is not being checked, just be presumed it's valid LTFS.
						blnResult = true;
						break;

					default:			// Other text are considered as disable
						// Others value is not reliable
						blnResult = false;
						break;
				}

				return(blnResult);
			}
		}

		/// <summary>
		/// Accessor to percentage of used space
		/// </summary>
		public int PercentUsed
		{
			get
			{
				int iRet = 0;

				try
				{
					// Integer arithmetic truncates the remaining share, so used is rounded up: 30
					// of 100 bytes remaining gives 100 - 30 = 70, and 1 of 3 gives 100 - 33 = 67.
					// A zero Capacity throws DivideByZeroException, which the catch turns into 0.
					iRet = 100 - Convert.ToInt32((Remaining * 100UL) / Capacity);
				}
				catch (Exception)
				{
					iRet = 0;
				}

				return(iRet);
			}
		}

		/// <summary>
		/// Accessor to PercentUsed string
		/// </summary>
		public string DisplayPercentUsed
		{
			get
			{
				string ret =
					(IsCapacityValid ? string.Format("{0}%", PercentUsed) : "-");

				return(ret);
			}
		}

		/// <summary>
		/// Remove button should enabled?
		/// </summary>
		public bool IsRemoveAllowed
		{
			get
			{
				bool blnResult	= false;

				switch (Status)
				{
					// Remove shall be allowed
					case "Unknown":				// Not tested
					case "Valid LTFS":
					case "Write Protected":
					case "Warning":
					case "Critical":
						blnResult = true;
						break;

					// Remove shall be not allowed
					case "Unavailable":
					case "Invalid LTFS":
					case "Unformatted":
					case "Inaccessible":
					case "Error":
					case "Not Supported":
					case "Duplicated":
					case "Cleaning":
					case "Unparseable":
						blnResult = false;
						break;

					// Remove shall be not allowed for unknown string
					default:
						blnResult = false;
						break;
				}

				return(blnResult);
			}
		}

		/// <summary>
		/// Generate the string mapping from an eStatus. Used for display purpose.
		/// </summary>
		/// <param name="eStatus">Input</param>
		/// <returns>String format</returns>
		public static string GetStatusString(EStatus eStatus)
		{
			string ret	= "";

			switch (eStatus)
			{
				case EStatus.Unknown:
					ret = "Unknown";
					break;

				case EStatus.ValidLTFS:
					ret = "Valid LTFS";
					break;

				case EStatus.WriteProtected:
					ret = "Write Protected";
					break;

				case EStatus.Warning:
					ret = "Warning";
					break;

				case EStatus.Critical:
					ret = "Critical";
					break;

				case EStatus.Unavailable:
					ret = "Unavailable";
					break;

				case EStatus.InvalidLTFS:
					ret = "Invalid LTFS";
					break;

				case EStatus.Unformatted:
					ret = "Unformatted";
					break;

				case EStatus.Inaccessible:
					ret = "Inaccessible";
					break;

				case EStatus.Error:
					ret = "Error";
					break;

				case EStatus.NonSupported:
					ret = "Not Supported";
					break;

				case EStatus.Duplicated:
					ret = "Duplicated";
					break;

				case EStatus.Cleaning:
					ret = "Cleaning";
					break;

				case EStatus.Unparseable:
					ret = "Unparseable";
					break;

				default:
					// Only reached for values with no case above; gives the enum member name or
					// its number.
					ret = eStatus.ToString();
					break;
			}

			return(ret);
		}

		/// <summary>
		/// Format capacity data into desire format.
		/// </summary>
		/// <param name="uVal">Unformatted data in bytes</param>
		/// <returns>Formatted string</returns>
		public static string FormatKibibyte(ulong uVal)
		{
			string	ret	= "";
			ulong	divisor				= OneB;
			string	strDisplayUnitText	= "";

			// Picks the largest unit not above the value, so a result always has an integer part
			// of at least 1 unless the value is under 1 KiB.
			if (OneTiB <= uVal)
			{
				// Tib < uVal
				divisor				= OneTiB;
				strDisplayUnitText	= "TiB";
			}
			else if (OneGiB <= uVal)
			{
				// GiB < uVal <=TiB
				divisor				= OneGiB;
				strDisplayUnitText	= "GiB";
			}
			else if (OneMiB <= uVal)
			{
				// MiB < uVal <= Gib
				divisor				= OneMiB;
				strDisplayUnitText	= "MiB";
			}
			else if (OneKiB <= uVal)
			{
				// KiB < uVal <= MiB
				divisor				= OneKiB;
				strDisplayUnitText	= "KiB";
			}
			else
			{
				// uVal <= KiB
				divisor				= OneB;
				strDisplayUnitText	= "B";
			}

			ulong ulIntegerPart		= 0;
			ulong ulDivPart1		= 0;
			ulong ulDivPart2		= 0;

			// Scaling by 100 before dividing keeps two truncated decimals: 1.5 GiB (1610612736
			// bytes) gives 150, then integer 1 and fraction 50, shown as "1.50GiB". The product
			// overflows ulong above about 1.8e17 bytes.
			ulDivPart1 = (uVal * 100) / divisor;		// xxxx.yy -> xxxxyy
			ulIntegerPart
				= ulDivPart1 / 100;						// xxxxyy -> xxxx
			ulDivPart2
				= ulDivPart1 % 100;						// xxxxyy -> yy

			// Suppress decimal point for raw byte format
			string strFmt
				= (divisor == OneB) ? "{0}{2}" : "{0}.{1,2:D2}{2}";

			ret = string.Format(strFmt, ulIntegerPart, ulDivPart2, strDisplayUnitText);

			return(ret);
		}

		/// <summary>
		/// Converts formatted string into bytes.
		/// </summary>
		/// <param name="strVal">Correct string format shall be applied.
		/// The pattern is "{integer part}{optional space}{unit string}".
		/// Acceptable unit strings are KB/KiB, MB/MiB, GB/GiB, TB/TiB or none for bytes.</param>
		/// <returns></returns>
		public static ulong ParseKibibyte(string strVal)
		{
			ulong ulRet	= 0;

			// Only whole numbers are accepted; a decimal such as "1.5GB" fails the match and
			// throws FormatException.
			Regex rgx	= new Regex(@"^\s*(?<val>\d+)\s*(?<unit>\w*)\s*$", RegexOptions.IgnoreCase);
			Match match = rgx.Match(strVal);
			if (!match.Success) throw new FormatException();

			GroupCollection grp	= match.Groups;

			// Convert to number.
			ulRet	+= Convert.ToUInt64(grp["val"].Value);

			// Upper-casing makes unit matching case-insensitive; the regex flag does not affect
			// the switch.
			string strUnitText	= grp["unit"].Value.ToUpper();
			switch (strUnitText)
			{
				// KB, MB, GB and TB are treated as binary units here, the same as KiB, MiB, GiB
				// and TiB.
				case "KB":
				case "KIB":
					// The multiplication is unchecked, so a large count with a large unit wraps
					// round instead of throwing.
					ulRet *= CCartridge.OneKiB;
					goto case "";

				case "MB":
				case "MIB":
					ulRet *= CCartridge.OneMiB;
					goto case "";

				case "GB":
				case "GIB":
					ulRet *= CCartridge.OneGiB;
					goto case "";

				case "TB":
				case "TIB":
					ulRet *= CCartridge.OneTiB;
					goto case "";

				case "":
					break;

				default:
					// Should not come here.
					throw new FormatException();
			}

			return(ulRet);
		}

		/// <summary>
		/// Compare two object with desire key.
		/// </summary>
		/// <param name="roA"></param>
		/// <param name="roB"></param>
		/// <param name="eKey"></param>
		/// <returns>-1, 0 or 1</returns>
		public static int Compare(CCartridge roA, CCartridge roB, EProperty eKey)
		{
			int iRet	= 0;

			switch (eKey)
			{
				case EProperty.Label:					// Label
					iRet = String.Compare(roA.DisplayLabel, roB.DisplayLabel);
					break;

				case EProperty.Location:					// Slot type
					iRet = String.Compare(roA.DisplayLocation, roB.DisplayLocation);
					break;

				case EProperty.Status:					// Status
					iRet = String.Compare(roA.DisplayStatus, roB.DisplayStatus);
					break;

				case EProperty.Address:					// Address
					// Subtraction gives the sign the sort needs but not just -1, 0 or 1.
					iRet = (roA.SlotAddress - roB.SlotAddress);
					break;


				case EProperty.Capacity:
					// Capacity
					if (roA.IsCapacityValid)
					{
						// roA > roB
						if (roB.IsCapacityValid)
						{
							// roA compare to roB
							if (roA.Capacity > roB.Capacity)
							{
								iRet	= 1;
							}
							else if (roA.Capacity < roB.Capacity)
							{
								iRet	= -1;
							}
							else
							{
								iRet	= 0;
							}
						}
						else
						{
							// roA existed but roB never existed
							// roA greater than roB
							iRet	= 1;
						}
					}
					else
					{
						// roA never existed
						if (roB.IsCapacityValid)
						{
							// roB gre than roA
							iRet	= -1;
						}
						else
						{
							// Both are never existed
							iRet	= 0;
						}
					}
					break;
					

				case EProperty.Remaining:
					// Remaining
					if (roA.IsCapacityValid)
					{
						// roA > roB
						if (roB.IsCapacityValid)
						{
							// roA compare to roB
							if (roA.Remaining > roB.Remaining)
							{
								iRet	= 1;
							}
							else if (roA.Remaining < roB.Remaining)
							{
								iRet	= -1;
							}
							else
							{
								iRet	= 0;
							}
						}
						else
						{
							// roA existed but roB never existed
							// roA greater than roB
							iRet	= 1;
						}
					}
					else
					{
						// roA never existed
						if (roB.IsCapacityValid)
						{
							// roB greater than roA
							iRet	= -1;
						}
						else
						{
							// Both are never existed
							iRet	= 0;
						}
					}
					break;


				case EProperty.PercentUsed:					// PercentUsed
					// Percent used is number. Comparing number!
					if (roA.IsCapacityValid)
					{
						// roA > roB
						if (roB.IsCapacityValid)
						{
							// roA compare to roB
							iRet	= roA.PercentUsed - roB.PercentUsed;
						}
						else
						{
							// roA existed but roB never existed
							// roA greater than roB
							iRet	= 1;
						}
					}
					else
					{
						// roA never existed
						if (roB.IsCapacityValid)
						{
							// roB greater than roA
							iRet	= -1;
						}
						else
						{
							// Both are never existed
							iRet	= 0;
						}
					}
					break;

				default:
					iRet	= 0;
					break;
			}

			return(iRet);
		}

		#endregion Tool function

		#region String value object

		public override string ToString()
		{
			System.IO.StringWriter	oSw		= new System.IO.StringWriter();

			oSw.Write("Object Type:        Cartridge");							oSw.WriteLine();

			oSw.Write("Barcode:            " + obj_cart.obj_id);					oSw.WriteLine();
			oSw.Write("Status:             " + obj_cart.status);					oSw.WriteLine();

			oSw.Write("Current Location:   " + obj_cart.slot_type);					oSw.WriteLine();
			oSw.Write("Current Address:    " + obj_cart.slot.ToString());			oSw.WriteLine();
			oSw.Write("Home Address:       " + obj_cart.home_slot.ToString());		oSw.WriteLine();

			// Capacity lines are skipped when total capacity is zero, which also keeps PercentUsed
			// off the zero-divisor path.
			if (obj_cart.total_cap != 0)
			{
				oSw.Write("Capacity:           " + FormatKibibyte(Capacity));	oSw.WriteLine();
				// Assumes Remaining does not exceed Capacity; otherwise the unsigned subtraction
				// wraps to a huge value.
				oSw.Write("Used Capacity:      " + FormatKibibyte(Capacity - Remaining));	oSw.WriteLine();
				oSw.Write("Remaining Capacity: " + FormatKibibyte(Remaining));	oSw.WriteLine();
				oSw.Write("Used Ratio:         " + PercentUsed + "%");			oSw.WriteLine();
			}

			oSw.Write("Place by operator:  " + obj_cart.place_by_operator.ToString());		oSw.WriteLine();

			return(oSw.ToString());
		}

		#endregion String value object

		#region List manipulation

		/// <summary>
		/// Make a list of cartridge label from given cartridge list.
		/// </summary>
		/// <param name="roCartridgeList">Source for generate cartridge label</param>
		/// <returns>List that only contains cartridge labels</returns>
		public static IList<string> GetLabelList(IList<CCartridge> roCartridgeList)
		{
			List<string>	roLabelList	= new List<string>();

			foreach (CCartridge roCart in roCartridgeList)
			{
				roLabelList.Add(roCart.Label);
			}

			return(roLabelList);
		}

		/// <summary>
		/// Output all label as comma separated format.
		/// </summary>
		/// <param name="roCartridgeList">Source for generate cartridge label</param>
		/// <returns>Comma separated list of all cartridge label</returns>
		public static string GetLabelCsv(IList<CCartridge> roCartridgeList)
		{
			IList<string>	roLabel	= GetLabelList(roCartridgeList);
			// Labels are joined unquoted, so a label holding a comma cannot be told apart in the
			// result.
			return(String.Join(",", roLabel));
		}

		#endregion List manipulation

		#region Enum Type

		public enum EProperty
		{
			Label,					// Label
			Location,					// Slot type
			Address,					// Address
			Capacity,
			Remaining,
			PercentUsed,					// PercentUsed
			Status					// Status
		}

		//
		// Value mapping: 
		//
		// https://www.system-talks.com/forums/viewtopic.php?t=1575#140
		//
		// Additionally all the element status information present in a READ ELEMENT STATUS command is contained in the four-byte structure described below and 
		// illustrated in Figure 23. This information is described in detail 
		// on pp. 117-119 of Device Manual - IBM SCSI Tape Drive Medium Changer Device Drivers, Serial Command Programming Reference, 6th Edition, May 2000, 
		// available in January 2003 at http://www134.ibm.com/services/files/pubprese00004_1.html. Effect Slot/Element type Obtained: ULT collation order Sample Storage Changer element order 
		//
		// Mapping:
		//
		// -1 (unset)	
		// 0 (Unknown)									9:Unknown
		// 1 (MediumTransportElement)	
		// 2 (MediumStorageElement)						3:Storage Element
		// 3 (ImportExportSlot)							8:Non-SCSI IE Element, 2:Data Transfer Element
		// 4 (DataTransferElement)

		public enum ESlotType
		{
			/// <summary>
			/// Member order fixes the numeric values 0 to 4; reordering changes every value cast to
			/// or from this enum.
			/// </summary>
			Unkown,								// 0 (Unknown)		(Others)
			MediumTransportElement,				// 1				(Others)
			MediumStorageElement,				// 2				Storage Slot
			ImportExportSlot,					// 3				I/E slot
			DataTransferElement,				// 4				Drive
			Unparseable = 999
		}

		/// <summary>
		/// Possible value of Cartridge.status
		/// </summary>
		/// <remarks>
		/// Status shall be accessor by strings, not enumerations,
		/// use CCartirdge.status beside OWABS4NET LtfsAdmin framework.
		/// 
		/// IBM OWABS4NET LtfsAdmin framework is using 'string' and its
		/// internal value mapping is not known. Therefore it is dangerous
		/// if the numeric conversion is allowed.
		/// </remarks>
		public enum EStatus
		{
			Unknown,

			ValidLTFS,
			WriteProtected,
			Warning,
			Critical,

			Unavailable,
			InvalidLTFS,
			Unformatted
			,
			Inaccessible,
			Error
			,
			NonSupported,
			Duplicated,
			Cleaning,
			Unparseable = 999
		}

		#endregion Enum Type
	}
}
