using System.Collections.Generic;

namespace LtfsGuiLeAdmin
{
	/// <summary>
	/// Cartridge at I/E
	/// </summary>
	public class CCartFilterIEslot
		:CCartridgeFilter
	{
		#region Overrides

		/// <summary>
		/// Printable name of the Filter
		/// </summary>
		public override string Name { get { return ("At I/E slot"); } }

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
					// Compares the raw slot type text, not the display name "Import/Export slot"
					// from GetSlotTypeString, though both are spelled the same.
					case "Import/Export slot":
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
