/*
 * Marks a field with display text looked up by key in SharedResources when the attribute is built,
 * so the text follows the UI culture current at that moment.
 */
using Application.Resources.Panel;

namespace Application.Enums.Attributes
{
    [AttributeUsage(AttributeTargets.Field, Inherited = false, AllowMultiple = false)]
    public sealed class LocalizedNameAttribute : Attribute
    {
        public string Name { get; }
        public LocalizedNameAttribute(string name)
        {
            Name = SharedResources.ResourceManager.GetString(name);
        }
    }
}
