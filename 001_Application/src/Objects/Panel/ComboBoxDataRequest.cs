/*
 * Carries a combo box lookup: search text, page and page size, all as strings.
 */
using Newtonsoft.Json;
using System.Text.Json.Serialization;

namespace Application.Objects.Panel;

public class ComboBoxDataRequest
{
    public string searchValue { get; set; }
    public string page { get; set; }
    public string pageSize { get; set; }
}
