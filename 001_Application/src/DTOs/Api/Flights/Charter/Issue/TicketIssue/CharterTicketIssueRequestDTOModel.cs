/*
 * Identifies, by its key, the order whose tickets are to be issued.
 */
using System.ComponentModel.DataAnnotations;

namespace Application.DTOs.Api.Flights.Charter.Issue.TicketIssue
{
    public class CharterTicketIssueRequestDTOModel
    {
        [Required]
        public Guid OrderKey { get; set; }
    }
}
