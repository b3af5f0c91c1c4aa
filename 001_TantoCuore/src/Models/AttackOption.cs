/*
 * Holds a three-member enum of attack choices.
 */
namespace TantoCuore.Models
{
    public enum AttackOption
    {
        /// <summary>
        /// Value zero, so an unset AttackOption defaults to Any.
        /// </summary>
        Any,
        None,
        All
    }
}
