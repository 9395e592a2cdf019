/*
 * Reply for a paged table: total and filtered row counts, the echoed draw number and the rows of
 * the page.
 */
namespace Application.Objects.Panel;

public class DataTableResponse
{
    public int draw { get; set; }
    public int recordsTotal { get; set; }
    public int recordsFiltered { get; set; }
    public List<object> data { get; set; }
}
