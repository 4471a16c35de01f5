/*
 * Pairs a validation message text with its kind, both fixed at construction; Error is the only
 * kind there is.
 */
namespace Fenlevia.Scheme.Sdk
{
    /// <summary>
    /// One message of a scheme's validation.
    /// </summary>
    public class ValidationInfo
    {
        public enum InfoType
        {
            Error
        }

        public ValidationInfo(string text, InfoType type)
        {
            Text = text;
            Type = type;
        }

        public string Text { get; private set; }

        public InfoType Type { get; private set; }
    }
}
