/*
 * Contract for a named filter that maps one cartridge list to another.
 */
using System.Collections.Generic;

namespace LtfsGuiLeAdmin
{
    interface ICartridgeFilter
    {
        string Name { get; }
        IList<CCartridge> Filter(IList<CCartridge> roToBeFiltered);
    }
}
