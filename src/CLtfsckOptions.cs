/*
 * Holds the ltfsck recovery and rollback choices and turns them into command-line argument
 * strings. The check arguments come from the two recovery flags. The rollback arguments come from
 * RollbackPoint's generation plus the erase-history flag.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace LtfsGuiLeAdmin
{
	public class CLtfsckOptions
	{
		public CLtfsckOptions()
		{
			FullRecovery = false;
			DeepRecovery = false;
            EraseHistory = false;
            RollbackPoint = null;
		}

		/// <summary>
		/// Copies all four settings, unlike CopyValuesFrom.
		/// </summary>
		public CLtfsckOptions( CLtfsckOptions roSrc )
		{
			FullRecovery = roSrc.FullRecovery;
			DeepRecovery = roSrc.DeepRecovery;
            EraseHistory = roSrc.EraseHistory;
            RollbackPoint = roSrc.RollbackPoint;
		}

		public bool FullRecovery { get; set; }

		public bool DeepRecovery { get; set; }

        public bool EraseHistory { get; set; }

        public CRollbackPoint RollbackPoint { get; set; }

        public string LtfsckCheckArgs
		{
			get {
				return GetLtfsckCheckArgs();
			}
		}

        public string LtfsckRollbackArgs
        {
            get
            {
                return GetLtfsckRollbackArgs();
            }
        }

		/// <summary>
		/// Copies only the two recovery flags; EraseHistory and RollbackPoint keep their current
		/// values.
		/// </summary>
		public void CopyValuesFrom( CLtfsckOptions roSrc )
		{
			FullRecovery = roSrc.FullRecovery;
			DeepRecovery = roSrc.DeepRecovery;
		}

		/// <summary>
		/// Flags are emitted in fixed order: both set gives "--full-recovery --deep-recovery",
		/// neither gives an empty string.
		/// </summary>
		public string GetLtfsckCheckArgs()
		{
			List<string> roLtfsckArgs = new List<string>();

			if (FullRecovery) {
				roLtfsckArgs.Add("--full-recovery");
			}

			if (DeepRecovery) {
				roLtfsckArgs.Add("--deep-recovery");
			}

			return String.Join(" ", roLtfsckArgs);
		}

        public string GetLtfsckRollbackArgs()
        {
            // RollbackPoint must be set before this runs, since its Generation is read
            // unconditionally. For example, generation 5 with EraseHistory gives "--generation=5
            // --rollback --erase-history".
            List<string> roLtfsckArgs = new List<string>();

            roLtfsckArgs.Add(string.Format("--generation={0}", RollbackPoint.Generation));
            roLtfsckArgs.Add("--rollback");

            if (EraseHistory)
            {
                roLtfsckArgs.Add("--erase-history");
            }

            return String.Join(" ", roLtfsckArgs);
        }
	}
}
