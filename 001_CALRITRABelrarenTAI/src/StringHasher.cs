/*
 * Computes a 32-bit FNV-1a hash over a string's UTF-16 characters, and returns zero for null.
 */
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using CALRITRA.Belraren.TAI;

internal sealed class StringHasher
{
    internal static uint ComputeStringHash(string s)
    {
        uint hash;
        {
            if (s != null)
            {
                hash = 2166136261U;
                for (int i = 0; i < s.Length; i++)
                {
                    // Each character is XORed in before multiplying by the FNV prime, which is the
                    // FNV-1a order.
                    hash = ((s[i] ^ hash) * 16777619U);
                }
            }
            else
            {
                hash = 0U;
            }
            return hash;
        }
    }
}
