// Stand-in for the licensing library, written from the program's calls.
// Only the enum values the program uses exist.

namespace SKCLNET
{
    public enum SKLFOPENFLAGS
    {
        ReadWrite = 1
    }

    public enum SKLFTYPES
    {
        Standard = 1
    }
}
