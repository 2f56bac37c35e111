// Stand-in for the ComponentOne C1.Win.C1Input enums (C1Input library, not available): only the values the sources use; numeric values are not C1's.
using System;

namespace C1.Win.C1Input
{
    public enum FormatTypeEnum
    {
        Currency
    }

    [Flags]
    public enum DropDownControlButtonFlags
    {
        None = 0,
        DropDown = 1
    }

    /// <summary>The designer sets it only as (NumericInputKeyFlags)128 and 192; no member is named.</summary>
    [Flags]
    public enum NumericInputKeyFlags
    {
        None = 0
    }
}
