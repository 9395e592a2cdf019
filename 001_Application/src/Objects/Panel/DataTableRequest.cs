/*
 * Request model for a paged table: Start is the row offset and Length the page size. It also
 * carries a search value, sort columns with directions, requested columns and filter text.
 */
namespace Application.Objects.Panel;

public class DataTableRequest
{
    public int Draw { get; set; }
    public int Start { get; set; }
    public int Length { get; set; }
    public DataTableSearch search { get; set; } = new();
    public List<DataTableOrder> order { get; set; }
    public string SearchWith { get; set; }
    public List<string> RequestColumns { get; set; }
    public string Filters { get; set; }
}

public class DataTableSearch
{
    public string value { get; set; }
}

public class DataTableOrder
{
    public string column { get; set; }
    public string dir { get; set; }
}
