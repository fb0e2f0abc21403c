using System.Collections.Generic;

namespace LtfsGuiLeAdmin
{
	/// <summary>
	/// Unavailable cartridge
	/// </summary>
	public class CCartFilterUnavailable
		:CCartridgeFilter
	{
		#region Overrides

		/// <summary>
		/// Printable name of the Filter
		/// </summary>
		public override string Name { get { return("Unavailable cartridge");} }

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
					// "Unformatted" is also kept by the error and available-related filters, so
					// one cartridge can appear under more than one filter.
					case "Unavailable":				// Not tested - maybe error status
					case "Unformatted":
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
