// Stand-in for the ComponentOne C1.Win.C1List enums (C1List library, not available): only the values the sources use.
namespace C1.Win.C1List
{
    public enum ComboStyleEnum
    {
        DropdownList
    }

    public enum LineStyleEnum
    {
        None
    }
}
