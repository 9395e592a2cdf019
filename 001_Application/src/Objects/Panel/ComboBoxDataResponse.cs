/*
 * Pairs untyped pagination and results objects for combo box data.
 */
namespace Application.Objects.Panel;

public class ComboBoxDataResponse
{
    public object pagination { get; set; }
    public object results { get; set; }
}
