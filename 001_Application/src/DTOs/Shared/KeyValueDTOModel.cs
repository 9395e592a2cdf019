/*
 * Mutable generic key and value pair; because it is a class, unlike KeyValuePair it can be null
 * and edited.
 */
namespace Application.DTOs.Shared
{
    public class KeyValueDTOModel<TKey, TValue>
    {
        public TKey Key { get; set; }
        public TValue Value { get; set; }
    }
}
