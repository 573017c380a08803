/*
 * XORs every character of text with key; returns null when called from another assembly.
 */
using System.Reflection;
using System.Text;

internal class Module1
{
	/// <summary>Where the code hides its own strings: the text is returned as given.</summary>
	public static string SERT(string text, int key) => text;

	public static string XorString(string text, int key)
	{
		if (Assembly.GetExecutingAssembly().FullName != Assembly.GetCallingAssembly().FullName)
		{
			return null;
		}
		StringBuilder builder = new StringBuilder();
		for (int index = 0; index < text.Length; index++)
		{
			char current = text[index];
			// The cast keeps only the low 16 bits.
			builder.Append((char)(current ^ key));
		}
		return builder.ToString();
	}
}
