/*
 * Names a column and a direction for ordering, both held as strings.
 */
namespace Application.Objects.Panel;

public class Order
{
    public string column { get; set; }
    public string dir { get; set; }
}
