/*
 * One combo box entry with a Value, a Text and an extra Data string.
 */
namespace Application.Objects.Panel;

public class ComboBoxItems
{
    public string Value { get; set; }
    public string Text { get; set; }
    public string Data { get; set; }
}
