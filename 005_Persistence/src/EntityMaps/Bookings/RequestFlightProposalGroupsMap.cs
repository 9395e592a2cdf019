/*
 * Maps a proposal group row to the RequestFlightProposalGroups table. A row holds route endpoints,
 * airline, departure and arrival times, stop counts, cabin, and prices per passenger type, plus
 * the totals. The only relationship configured here points up to RequestFlightProposals with
 * Restrict. The detail and fare rule maps link to this table from their own side through
 * RequestFlightProposalGroupId. Removing a group therefore first needs those child rows gone, and
 * removing a proposal first needs its groups gone.
 */
using Domain.Models.Bookings;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Persistence.EntityMaps.Bookings;

/// <summary>
/// Uses the same origin and destination column sizes as the detail map, so an airport code, name or
/// city that fits one table also fits the other.
/// </summary>
public class RequestFlightProposalGroupsMap: IEntityTypeConfiguration<RequestFlightProposalGroupsModel>
{
    #region IEntityTypeConfiguration<RequestFlightProposalGroupsModel> Members

    /// <summary>
    /// Among the non-key columns, only RequestFlightProposalId, RouteNo and NumberOfStops are
    /// forced NOT NULL. TimeOfStops, the text columns and every price take their nullability from
    /// the model property types. The two reference columns are varchar rather than nvarchar, so
    /// they hold only characters of the database code page, and FlightProposalReferenceEx allows up
    /// to 5000 of them. Every price column is decimal(18, 2): at most 16 digits before the point,
    /// and a value such as 199.999 loses its third decimal. No relation between the total columns
    /// and the adult, child and infant amounts is computed or checked here.
    /// </summary>
    public void Configure(EntityTypeBuilder<RequestFlightProposalGroupsModel> entity)
    {
        // Table name
        entity.ToTable("RequestFlightProposalGroups");

        // Set key for entity
        entity.HasKey(c => c.Id);

        // Id
        entity.Property(c => c.Id).HasColumnType("int").ValueGeneratedOnAdd().IsRequired();

        // RequestFlightProposalId
        entity.Property(c => c.RequestFlightProposalId).HasColumnType("int").IsRequired();

        // FlightProposalReference
        entity.Property(c => c.FlightProposalReference).HasColumnType("varchar(1000)");

        // FlightProposalReferenceEx
        entity.Property(c => c.FlightProposalReferenceEx).HasColumnType("varchar(5000)");

        // RouteNo
        entity.Property(c => c.RouteNo).HasColumnType("int").IsRequired();

        // OriginCode
        entity.Property(c => c.OriginCode).HasColumnType("nvarchar(5)");

        // OriginAirportName
        entity.Property(c => c.OriginAirportName).HasColumnType("nvarchar(100)");

        // OriginCity
        entity.Property(c => c.OriginCity).HasColumnType("nvarchar(50)");

        // DestinationCode
        entity.Property(c => c.DestinationCode).HasColumnType("nvarchar(5)");

        // DestinationAirportName
        entity.Property(c => c.DestinationAirportName).HasColumnType("nvarchar(100)");

        // DestinationCity
        entity.Property(c => c.DestinationCity).HasColumnType("nvarchar(50)");

        // AirlineCode
        entity.Property(c => c.AirlineCode).HasColumnType("nvarchar(20)");

        // AirlineName
        entity.Property(c => c.AirlineName).HasColumnType("nvarchar(50)");

        // DepartureDateTime
        entity.Property(c => c.DepartureDateTime).HasColumnType("datetime");

        // ArrivalDateTime
        entity.Property(c => c.ArrivalDateTime).HasColumnType("datetime");

        // NumberOfStops
        entity.Property(c => c.NumberOfStops).HasColumnType("int").IsRequired();

        // TimeOfStops
        entity.Property(c => c.TimeOfStops).HasColumnType("int");

        // Duration
        entity.Property(c => c.Duration).HasColumnType("nvarchar(10)");

        // CabinClass
        entity.Property(c => c.CabinClass).HasColumnType("nvarchar(10)");

        // CabinClassName
        entity.Property(c => c.CabinClassName).HasColumnType("nvarchar(50)");

        // AdultFareRef
        entity.Property(c => c.AdultFareRef).HasColumnType("decimal(18, 2)");

        // AdultTaxRef
        entity.Property(c => c.AdultTaxRef).HasColumnType("decimal(18, 2)");

        // AdultPriceRef
        entity.Property(c => c.AdultPriceRef).HasColumnType("decimal(18, 2)");

        // AdultPrice
        entity.Property(c => c.AdultPrice).HasColumnType("decimal(18, 2)");

        // ChildFareRef
        entity.Property(c => c.ChildFareRef).HasColumnType("decimal(18, 2)");

        // ChildTaxRef
        entity.Property(c => c.ChildTaxRef).HasColumnType("decimal(18, 2)");

        // ChildPriceRef
        entity.Property(c => c.ChildPriceRef).HasColumnType("decimal(18, 2)");

        // ChildPrice
        entity.Property(c => c.ChildPrice).HasColumnType("decimal(18, 2)");

        // InfantFareRef
        entity.Property(c => c.InfantFareRef).HasColumnType("decimal(18, 2)");

        // InfantTaxRef
        entity.Property(c => c.InfantTaxRef).HasColumnType("decimal(18, 2)");

        // InfantPriceRef
        entity.Property(c => c.InfantPriceRef).HasColumnType("decimal(18, 2)");

        // InfantPrice
        entity.Property(c => c.InfantPrice).HasColumnType("decimal(18, 2)");

        // TotalFareRef
        entity.Property(c => c.TotalFareRef).HasColumnType("decimal(18, 2)");

        // TotalTaxRef
        entity.Property(c => c.TotalTaxRef).HasColumnType("decimal(18, 2)");

        // TotalPriceRef
        entity.Property(c => c.TotalPriceRef).HasColumnType("decimal(18, 2)");

        // TotalPrice
        entity.Property(c => c.TotalPrice).HasColumnType("decimal(18, 2)");

        // GroupKey
        entity.Property(c => c.GroupKey).HasColumnType("nvarchar(500)");

        // RequestFlightProposal (RequestFlightProposalsModel)
        entity.HasOne(d => d.RequestFlightProposal)
            .WithMany(p => p.RequestFlightProposalGroups)
            .HasForeignKey(d => d.RequestFlightProposalId)
            .OnDelete(DeleteBehavior.Restrict);
    }

    #endregion
}
