using System.Collections.Generic;

namespace LtfsGuiLeAdmin
{
	/// <summary>
	/// Non-operational cartridge
	/// </summary>
	public class CCartFilterNonLtfs
		:CCartridgeFilter
	{
		#region Overrides

		/// <summary>
		/// Printable name of the Filter
		/// </summary>
		public override string Name { get { return ("Non-operational cartridge"); } }

		/// <summary>
		/// Apply filter rule.
		/// </summary>
		/// <param name="roToBeFiltered">Filter target</param>
		/// <returns>Filtered list</returns>
		public override IList<CCartridge> Filter(IList<CCartridge> roToBeFiltered)
		{
			List<CCartridge> roRetCartList = new List<CCartridge>();

			foreach (CCartridge roCart in roToBeFiltered)
			{
				// Status text that matches no case is discarded, so a status the library adds
				// later never appears under this filter.
				switch (roCart.Status)
				{
					case "Unknown":				// Not tested
					case "Valid LTFS":
					case "Write Protected":
					case "Warning":
					case "Critical":
					case "Unavailable":				// Not tested - maybe error status
					case "Invalid LTFS":			// Not tested - maybe error status
					case "Unformatted":				// Not tested - maybe error status
					case "Error":					// Not tested - maybe error status
						// Discard
						break;

					// "Cleaning" and "Unparseable" appear only in this filter, so those cartridges
					// are not listed under the error filter.
					case "Not Supported":			// Not tested - matbe error status
					case "Cleaning":
					case "Duplicated":
					case "Unparseable":
					case "Inaccessible":			// Not tested - maybe error status
						roRetCartList.Add(roCart);
						break;

					default:				// Others - discard
						break;
				}
			}

			return	(roRetCartList);
		}

		#endregion Overrides
	}
}
