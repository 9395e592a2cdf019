/*
 * Builds the provider reserve request from an allocate response and a booking request, with no
 * I/O. Each booking passenger becomes a TurnaRequestPassengerDTOModel with numeric type and gender
 * codes, upper-cased trimmed names and at most one ticket per product. The first passenger becomes
 * the contact, and language, currency and service flags are fixed values.
 */
using Application.DTOs.Api.Flights.System.Reserve.Request;
using Application.DTOs.Api.Flights.Turna.Reserve.Reserve;
using Application.UseCases.Api.Flights.Turna.Reserve.Commands;
using MediatR;

namespace Application.UseCases.Api.Flights.Turna.Reserve.Handlers.Commands
{
    internal class TurnaCreateReserveRequestCommandHandler : IRequestHandler<TurnaCreateReserveRequestCommand, TurnaReserveRequestDTOModel>
    {
        /// <summary>
        /// Ticket choice per product: keep tickets of the passenger's type whose Id is at least the
        /// product's lowest ticket Id plus the passenger's position, then take the lowest. For
        /// example, with adult ids 10, 11 and 12, the third passenger (position 2) gets 12; a
        /// product with no match adds no ticket.
        /// </summary>
        public Task<TurnaReserveRequestDTOModel> Handle(TurnaCreateReserveRequestCommand inputParams, CancellationToken cancellationToken)
        {
            // Position shared with the Select lambda; it is read while tickets are picked and
            // raised only after the passenger is built, so it follows input order.
            var passengerInx = 0;
            return Task.FromResult(
                new TurnaReserveRequestDTOModel()
                {
                    BasketId = inputParams.TurnaAllocateResponse.BasketId.Value,
                    Passengers = inputParams.request.Passengers.Select(p =>
                    {
                        // INF maps to 2, CHD to 1 and anything else to 0; FEMALE maps to 1 and
                        // anything else to 0. Email and phone are fixed strings for every
                        // passenger. A null BasketId, PassportExpiryDate or DateOfBirth makes
                        // .Value throw.
                        var passenger = new TurnaRequestPassengerDTOModel()
                        {
                            Type = p.Type.ToUpper() == "INF" ? (short)2 : p.Type.ToUpper() == "CHD" ? (short)1 : (short)0,
                            Gender = p.Gender.ToUpper() == "FEMALE" ? (short)1 : (short)0,
                            FirstName = p.FirstName.ToUpper().Trim(),
                            LastName = p.LastName.ToUpper().Trim(),
                            Email = "sales@travel-agency.example",
                            Phone = "+90-5550000000",
                            Citizenship = new TurnaCitizenshipDTOModel()
                            {
                                 CitizenType =  0,
                                 CitizenNo = null,
                            },
                            Nationality = p.PlaceOfBirth,
                            PassportNo = p.PassportNumber,
                            PassportExpireDate = p.PassportExpiryDate.Value,
                            BirthDate = p.DateOfBirth.Value,                       
                            HasIndefinitePassport = false,
                            IsRefundInsuranceSelected = false,
                            SelectedFlightPackage = null,
                            SelectedReturnFlightPackage = null,                        
                            PassengerTickets =
                            inputParams.TurnaAllocateResponse.Products.SelectMany(d => d.Tickets
                                .Where(c => c.PaxType == (p.Type.ToUpper() == "INF" ? 2 : p.Type.ToUpper() == "CHD" ? (short)1 : (short)0) && c.Id >= d.Tickets.Min(x => x.Id) + passengerInx)
                                .OrderBy(c => c.Id).Take(1)
                                .Select(t =>
                            new TurnaPassengerTicketDTOModel                            
                            {
                                ProductId = d.Id,
                                TicketId = t.Id,
                                WhellChairAssistance  = 0
                            })).ToList()
                        };
                        // The comparison uses the value before the increment, so only the first
                        // passenger is the contact.
                        passenger.IsContact = passengerInx++ == 0;
                        return passenger;
                    }).ToList(),
                    Language = "TR",
                    Currency = "TRY",
                    SendNotification = false,
                    IncludeCIPService = false,
                    InsuranceSelected = false,
                    IsModification = false,
                }
            );
        }
    }
}
