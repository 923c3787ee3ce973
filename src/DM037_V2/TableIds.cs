using System.Collections.Generic;
using System.Linq;

// Shared by the per-table helpers: a new record takes the lowest free id and the first free "<prefix> n" name.
internal static class TableIds
{
    private static readonly RadioDataHelper Codec = new RadioDataHelper();

    /// <summary>
    /// Lowest id from 0 not in used; duplicates count once. For {0, 1, 3} it returns 2, and an
    /// empty list gives 0.
    /// </summary>
    public static int NextId(IEnumerable<int> used)
    {
        HashSet<int> taken = new HashSet<int>(used);
        int id = 0;
        while (taken.Contains(id))
        {
            id++;
        }
        return id;
    }

    /// <summary>
    /// Numbering starts at 1: with "Zone 1" and "Zone 3" taken, it returns "Zone 2".
    /// </summary>
    public static string NextName(string prefix, IEnumerable<string> used)
    {
        HashSet<string> taken = new HashSet<string>(used);
        int number = 1;
        while (taken.Contains(prefix + " " + number))
        {
            number++;
        }
        return prefix + " " + number;
    }

    public static string NextName(string prefix, IEnumerable<byte[]> used)
    {
        return NextName(prefix, used.Select(name => Codec.DecodeUnicodeString(name)));
    }
}
