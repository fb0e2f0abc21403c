using System.Collections.Generic;

namespace LtfsGuiLeAdmin
{
	/// <summary>
	/// Cartridge in error state
	/// </summary>
	public class CCartFilterFailed
		:CCartridgeFilter
	{
		#region Overrides

		/// <summary>
		/// Printable name of the Filter
		/// </summary>
		public override string Name { get { return("Error cartridge");} }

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
				switch (roCart.Status)
				{
					// "Warning" and "Critical" are kept here even though IsCapacityValid still
					// treats them as having trusted capacity.
					case "Warning":
					case "Critical":				// Not tested - maybe error status
					case "Invalid LTFS":			// Not tested - maybe error status
					case "Unformatted":				// Not tested - maybe error status
					case "Inaccessible":			// Not tested - maybe error status
					case "Error":					// Not tested - maybe error status
					case "Not Supported":			// Not tested - matbe error status
					case "Duplicated":
						roRetCartList.Add(roCart);
						break;

					default:
						// Not mached - discard
						break;
				}
			}

			return	(roRetCartList);
		}

		#endregion Overrides
	}
}
