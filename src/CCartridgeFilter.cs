using System.Collections.Generic;

namespace LtfsGuiLeAdmin
{
	/// <summary>
	/// Cartridge Filter (Extended class)
	/// </summary>
	public class CCartridgeFilter
		:ICartridgeFilter
	{
		/// <summary>
		/// Printable name of the Filter
		/// </summary>
		/// 
		/// This string is required by CCartridgeFilter class.
		/// It shows on the combo-box
		/// 
		/// Required from interface ICartridgeFilter.Name
		/// 
		public virtual string Name { get { return ("");} }

		/// <summary>
		/// Return Name property
		/// </summary>
		/// <returns>Name property of object</returns>
		public override string ToString()
		{
			return(this.Name);
		}


		/// <summary>
		/// Required from interface ICartridgeFilter
		/// </summary>
		/// 
		/// This function receive incoming cartridge list (can be empty list),
		/// then output decimated cartridge list (also can be empty list).
		/// 
		/// Required from interface ICartridgeFilter.
		/// 
		/// <param name="roToBeFiltered">Filter target</param>
		/// <returns>Filtered list</returns>
		public virtual IList<CCartridge> Filter(IList<CCartridge> roToBeFiltered)
		{
			// The base filter hands back the same list instance, not a copy, so changes to the
			// result also change the input.
			return	(roToBeFiltered);
		}
	}
}
