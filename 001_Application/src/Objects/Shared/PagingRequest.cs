/*
 * Carries a page number and a page size for paged requests.
 */
namespace Application.Objects.Shared;

public class PagingRequest
{
    public PagingRequest()
    {
    }

    private int _pageNumber;

    public int PageNumber
    {
        get => _pageNumber;
        // Values below 1 become 1, for example 0 or -5. An unset PageNumber stays 0, because only
        // the setter clamps.
        set => _pageNumber = value < 1 ? 1 : value;
    }

    public int PageSize { get; set; }
}
