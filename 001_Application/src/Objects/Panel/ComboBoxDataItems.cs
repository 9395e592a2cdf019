/*
 * Holds one combo box option as a lowercase id and text pair.
 */
namespace Application.Objects.Panel;

public class ComboBoxDataItems
{
    public string id { get; set; }
    public string text { get; set; }
}
