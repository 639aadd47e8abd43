/*
 * Mutable record of a style's name, built-in flag and in-use flag; the in-use flag is false unless
 * given.
 */
namespace Prinelio.Belvodex.Word.Models
{
    public class Style
    {
        public Style(string name, bool isBuiltIn, bool isUsed = false)
        {
            Name = name;
            IsBuiltIn = isBuiltIn;
            IsUsed = isUsed;
        }

        public string Name { get; set; }
        public bool IsBuiltIn { get; set; }
        public bool IsUsed { get; set; }
    }
}
