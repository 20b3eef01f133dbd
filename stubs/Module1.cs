/*
 * Stand-in for the program's hidden-string lookup. It decodes nothing: SERT returns its text as
 * given, so the dialog runs with the encoded strings left as they are.
 */
namespace Obsalin;

internal static class Module1
{
    public static string SERT(string text, int key) => text;
}
