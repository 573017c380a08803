/// <summary>
/// Hashes strings with 32-bit FNV-1a, giving zero for null, and supplies two fixed text values.
/// </summary>
internal sealed class HashUtilities
{
    internal static uint ComputeStringHash(string s)
    {
        uint hash = 0;
        if (s != null)
        {
            hash = 2166136261u;
            for (int n = 0; n < s.Length; n++)
            {
                // Each UTF-16 char is XORed in before multiplying by the FNV prime.
                hash = (s[n] ^ hash) * 16777619u;
            }
        }
        return hash;
    }

    public static string GetConstantTextOne() => "YOUR_SECRET_KEY_ONE";

    public static string GetConstantTextTwo() => "YOUR_SECRET_KEY_TWO";
}
