using System.Collections.Generic;

namespace LtfsGuiLeAdmin
{
	/// <summary>
	/// Available cartridge
	/// </summary>
	public class CCartFilterAvailable
		:CCartridgeFilter
	{
		#region Overrides

		/// <summary>
		/// Printable name of the Filter
		/// </summary>
		public override string Name { get { return ("Available cartridge"); } }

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
					// Unlike IsRemoveAllowed, this also keeps "Invalid LTFS" and "Error", so an
					// available cartridge is not always removable.
					case "Unknown":
					case "Valid LTFS":
					case "Write Protected":
					case "Warning":
					case "Critical":
					case "Invalid LTFS":
					case "Error":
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
