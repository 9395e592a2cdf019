/*
 * Summary of a reservation: the booking numbers, begin and end dates, a note, and many price
 * breakdowns split between agency and passenger, plus numeric status codes and the creation time.
 * Most money fields use the amount-plus-currency type, while the three commission fields also
 * carry a percentage. AgencyDiscount alone is a bare decimal with no currency attached.
 */
namespace Application.DTOs.Api.Flights.Paximum.Retrieve;

public class PaximumReservationInfoDTOModel
{
    public string BookingNumber { set; get; } = null!;
    public string EncryptedBookingNumber { set; get; } = null!;
    /// <summary>
    /// BeginDate, EndDate and CreateDate are non-nullable, so an unset value reads as
    /// DateTime.MinValue rather than null.
    /// </summary>
    public DateTime BeginDate { set; get; }
    public DateTime EndDate { set; get; }
    public string Note { set; get; } = null!;
    public string AgencyReservationNumber { set; get; } = null!;
    public PaximumPriceDTOModel SalePrice { set; get; } = null!;
    public PaximumPriceDTOModel SupplementDiscount { set; get; } = null!;
    public PaximumPriceDTOModel PassengerEB { set; get; } = null!;
    public PaximumPriceDTOModel AgencyEB { set; get; } = null!;
    public PaximumPriceDTOModel PassengerAmountToPay { set; get; } = null!;
    public PaximumPriceDTOModel AgencyAmountToPay { set; get; } = null!;
    public PaximumPriceDTOModel Discount { set; get; } = null!;
    public PaximumPriceDTOModel AgencyBalance { set; get; } = null!;
    public PaximumPriceDTOModel PassengerBalance { set; get; } = null!;
    public PaximumPercentPriceDTOModel AgencyCommission { set; get; } = null!;
    public PaximumPercentPriceDTOModel BrokerCommission { set; get; } = null!;
    public PaximumPercentPriceDTOModel AgencySupplementCommission { set; get; } = null!;
    public PaximumPriceDTOModel PromotionAmount { set; get; } = null!;
    public PaximumPriceDTOModel PriceToPay { set; get; } = null!;
    public PaximumPriceDTOModel AgencyPriceToPay { set; get; } = null!;
    public PaximumPriceDTOModel PassengerPriceToPay { set; get; } = null!;
    public PaximumPriceDTOModel TotalPrice { set; get; } = null!;
    public decimal AgencyDiscount { set; get; }
    /// <summary>
    /// ReservationStatus, ConfirmationStatus, PaymentStatus and PaymentFrom are plain ints, so
    /// missing values read as 0. PaymentStatus here is an int, while the payment plan's
    /// PaymentStatus is a bool.
    /// </summary>
    public int ReservationStatus { set; get; }
    public int ConfirmationStatus { set; get; }
    public int PaymentStatus { set; get; }
    public PaximumReservableInfoDTOModel ReservableInfo { set; get; } = null!;
    public int PaymentFrom { set; get; }
    public DateTime CreateDate { set; get; }
}
