/*
 * Holds unformat settings: only LongErase, which defaults to false and is copied by the copy
 * constructor.
 */
namespace LtfsGuiLeAdmin
{
    public class CUnformatOptions
    {
        // Constructor
        public CUnformatOptions()
        {
            LongErase = false;
        }

        // Constructor as Copy
        public CUnformatOptions(CUnformatOptions roSrc)
        {
            LongErase = roSrc.LongErase;
        }

        // Public Interface Properties
        public bool LongErase { get; set; }
    }
}
