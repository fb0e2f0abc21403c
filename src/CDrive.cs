/*
 * Wraps an ltfsadminlib.Drive so its identifier, device name, slot and status can be read as
 * properties and printed as a labelled text block. Each property reads the wrapped drive on every
 * access, so replacing obj_drive changes what later calls return. Static helpers turn a status
 * enum value into display text and a list of drives into a list or comma-joined string of their
 * serials.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
namespace LtfsGuiLeAdmin
{
    public class CDrive
    {
        public CDrive(ltfsadminlib.Drive d)
        {
            this.obj_drive = d;
        }
        public string Serial
        {
            get
            {
                return this.obj_drive.obj_id;
            }
        }
        public string Device
        {
            get
            {
                return this.obj_drive.devname;
            }
        }
        public int LibraryAddress
        {
            get
            {
                return this.obj_drive.slot;
            }
        }
        public string Status
        {
            get
            {
                return this.obj_drive.status;
            }
        }

        /// <summary>
        /// Holds the wrapped drive that every property, ToString and the serial helpers read from.
        /// </summary>
        public ltfsadminlib.Drive obj_drive { get; set; }
        public string DisplayStatus
        {
            get
            {
                return this.obj_drive.status;
            }
        }
        public enum EStatus
        {
            Unknown,
            Available,
            Unavailable,
            Error,
            Locked,
            NotInstalled,
            Unparseable = 999
        }
        /// <summary>
        /// Only NotInstalled gets custom text; every other value, including ones outside the enum,
        /// falls to the enum's own name, so Available gives "Available" and Unparseable gives
        /// "Unparseable".
        /// </summary>
        public static string GetStatusString(EStatus eStatus)
        {
            string s = "";

            switch (eStatus)
            {
                case EStatus.NotInstalled:
                    s = "Not installed";
                    break;
                case EStatus.Unknown:
                case EStatus.Unavailable:
                case EStatus.Error:
                case EStatus.Locked:
                case EStatus.Unparseable:
                default:
                    s = eStatus.ToString();
                    break;
            }

            return s;
        }
        /// <summary>
        /// Labels are padded so values start in the same column, and every line, including the
        /// last, ends with a newline.
        /// </summary>
        public override string ToString() {
            StringWriter sw = new StringWriter();
            sw.Write("Object Type:        Drive");
            sw.WriteLine();
            // The product identifier is trimmed to drop surrounding padding.
            sw.Write("Drive Type:         " + this.obj_drive.product_id.Trim());
            sw.WriteLine();
            sw.Write("Drive Serial:       " + this.obj_drive.obj_id);
            sw.WriteLine();
            sw.Write("Status:             " + this.obj_drive.status);
            sw.WriteLine();
            sw.Write("Location:           " + this.obj_drive.slot.ToString());
            sw.WriteLine();
            sw.Write("Device File:        " + this.obj_drive.devname);
            sw.WriteLine();
            return sw.ToString();
        }
        /// <summary>
        /// Keeps the input order, one entry per drive; an empty list gives an empty list.
        /// </summary>
        public static IList<string> GetSerialList(IList<CDrive> roDriveList) {
            List<string> vsSerialList = new List<string>();
            foreach (CDrive driveInfo in roDriveList)
            {
                vsSerialList.Add(driveInfo.Serial);
            }
            return vsSerialList;
        }
        public static string GetSerialCsv(IList<CDrive> roDriveList)
        {
            IList<string> sSerialList = CDrive.GetSerialList(roDriveList);
            // Joins with a bare comma, so serials A1 and B2 become "A1,B2".
            return string.Join(",", sSerialList);
        }
    }
}
