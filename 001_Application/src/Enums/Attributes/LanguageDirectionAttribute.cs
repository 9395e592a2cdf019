/*
 * Marks a field, such as an enum member, with a LanguageDirection value that can be read by
 * reflection; it may appear once per field and is not inherited.
 */
using Application.Enums.Panel;

namespace Application.Enums.Attributes
{
    [AttributeUsage(AttributeTargets.Field, Inherited = false, AllowMultiple = false)]
    public sealed class LanguageDirectionAttribute : Attribute
    {
        public LanguageDirection LanguageDirection { get; }
        public LanguageDirectionAttribute(LanguageDirection languageDirection)
        {
            LanguageDirection = languageDirection;
        }
    }
}
