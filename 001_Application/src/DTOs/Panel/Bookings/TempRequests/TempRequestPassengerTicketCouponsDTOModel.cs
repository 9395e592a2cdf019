/*
 * Pairs a PNR with a ticket number for one passenger. Each must be 5 to 50 characters, and no
 * character-set rule applies, so spaces and punctuation pass.
 */
namespace Application.DTOs.Panel.Bookings.TempRequests;

public class TempRequestPassengerTicketCouponsDTOModel
{
    /// <summary>
    /// Unlike the segment Id, this Id has no JsonIgnore, so Newtonsoft reads and writes it.
    /// </summary>
    public int Id { get; set; }

    /// <summary>
    /// For example, "ABCD" fails the 5-character minimum, while "AB 12" passes because the
    /// characters are not restricted.
    /// </summary>
    [Display(Name = nameof(SharedResources.PNR), ResourceType = typeof(SharedResources))]
    [Required(ErrorMessageResourceName = nameof(SharedResources.RequiredFieldErrorMessage), ErrorMessageResourceType = typeof(SharedResources))]
    [MinLength(5, ErrorMessageResourceName = nameof(SharedResources.MinLengthErrorMessage), ErrorMessageResourceType = typeof(SharedResources))]
    [MaxLength(50, ErrorMessageResourceName = nameof(SharedResources.MaxLengthErrorMessage), ErrorMessageResourceType = typeof(SharedResources))]
    public string PNR { get; set; }

    [Display(Name = nameof(SharedResources.TicketNumber), ResourceType = typeof(SharedResources))]
    [Required(ErrorMessageResourceName = nameof(SharedResources.RequiredFieldErrorMessage), ErrorMessageResourceType = typeof(SharedResources))]
    [MinLength(5, ErrorMessageResourceName = nameof(SharedResources.MinLengthErrorMessage), ErrorMessageResourceType = typeof(SharedResources))]
    [MaxLength(50, ErrorMessageResourceName = nameof(SharedResources.MaxLengthErrorMessage), ErrorMessageResourceType = typeof(SharedResources))]
    public string TicketNumber { get; set; }
}
