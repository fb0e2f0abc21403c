using System.Collections.Generic;

namespace LtfsGuiLeAdmin
{
	/// <summary>
	/// Cartridge at drive
	/// </summary>
	public class CCartFilterDrive
		:CCartridgeFilter
	{
		#region Overrides

		/// <summary>
		/// Printable name of the Filter
		/// </summary>
		public override string Name { get { return ("At drive"); } }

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
				switch (roCart.SlotType)
				{
					// Compares the raw slot type text; the display name for this location is
					// "Drive", which would never match here.
					case "Data transfer element":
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
