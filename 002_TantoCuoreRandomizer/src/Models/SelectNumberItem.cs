/*
 * Picker entry pairing a display label with an integer value.
 */
namespace TantoCuoreRandomizer.Models
{
    public class SelectNumberItem
    {
        public string Text { get; set; }

        public int Value { get; set; }
    }
}
