/*
 * Declares an empty public class with no members or behaviour.
 */
namespace TantoCuore.Models
{
    public class TantoCuoreReferences
    {
    }
}
