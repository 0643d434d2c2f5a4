/*
 * Lists three migration modes, with Unknown first as zero, the value an unset field holds.
 */
namespace MCCore.Interop
{
    public enum MigrationMode
    {
        Unknown,
        Basic,
        Advanced
    }
}
