/*
 * Decode modes that a bookmark or the settings store, saved by name.
 */
namespace SeeDeR
{
    public enum EnumDecodeMode
    {
        NONE,
        WFM,
        NFM,
        AX25,
        PAGING
    }
}
