/*
 * Wraps a single nullable data property holding an OlxUserData value.
 */
namespace Obsalin;

public class OlxUser
{
    public OlxUserData? data { get; set; }
}
