/*
 * Picker entry pairing a display label with a string value.
 */
namespace TantoCuoreRandomizer.Models
{
    public class SelectTextItem
    {
        public string Text { get; set; }

        public string Value { get; set; }
    }
}
