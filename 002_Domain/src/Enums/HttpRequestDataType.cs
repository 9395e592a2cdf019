/*
 * Body formats for requests; Json and Xml are other names for JSON and XML.
 */
namespace Domain.Enums
{
    public enum HttpRequestDataType
    {
        JSON = 1,
        Json = JSON,
        XML = 2,
        Xml = XML,
        QueryParameter = 3,
        FormData = 4
    }
}
