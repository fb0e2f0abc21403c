namespace LtfsGuiLeAdmin
{
	/// <summary>
	/// Filter does not do filtering.
	/// </summary>
	public class CCartFilterNone
		:CCartridgeFilter
	{
		#region Overrides

		/// <summary>
		/// Required from interface ICartridgeFilter
		/// </summary>
		public override string Name { get { return ("No filter"); } }

		#endregion Overrides
	}
}
