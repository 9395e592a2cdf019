/*
 * Holds a search value and a regex setting, both as strings.
 */
namespace Application.Objects.Panel;

public class Search
{
    public string value { get; set; }
    public string regex { get; set; }
}
