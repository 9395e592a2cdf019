/*
 * A location for lists, with its id and code as strings alongside its name and type name.
 */
namespace Application.DTOs.Panel.VairableDefinitions;

public class LocationsDTOModel
{
    public string LocationTypeName { get; set; }

    public string Id { get; set; }

    public string Name { get; set; }

    public string Code { get; set; }
}
