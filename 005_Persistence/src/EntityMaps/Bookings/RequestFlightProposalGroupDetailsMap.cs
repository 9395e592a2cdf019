/*
 * Maps the per-flight detail rows of a proposal group to the RequestFlightProposalGroupDetails
 * table for EF Core. Each row gets a database-generated int key, a SQL Server column type for
 * every field, and a required foreign key to RequestFlightProposalGroups. Nothing here runs on its
 * own: EF Core reads this mapping while building its model, and migrations and queries follow the
 * column types set here.
 */
using Domain.Models.Bookings;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Persistence.EntityMaps.Bookings;

/// <summary>
/// Holds no state, so one instance can configure the model. The link to the group is declared only
/// from this detail side.
/// </summary>
public class RequestFlightProposalGroupDetailsMap: IEntityTypeConfiguration<RequestFlightProposalGroupDetailsModel>
{
    #region IEntityTypeConfiguration<RequestFlightProposalGroupDetailsModel> Members

    /// <summary>
    /// Text lengths are enforced by the database, not by this method: a six-character OriginCode
    /// fits the model property but overflows nvarchar(5) on save. The two datetime columns keep SQL
    /// Server datetime precision, so times finer than about 3 ms are rounded. With Restrict, a
    /// group that still has detail rows cannot be deleted until those rows are removed.
    /// </summary>
    public void Configure(EntityTypeBuilder<RequestFlightProposalGroupDetailsModel> entity)
    {
        // Table name
        entity.ToTable("RequestFlightProposalGroupDetails");

        // Set key for entity
        entity.HasKey(c => c.Id);

        // Id
        entity.Property(c => c.Id).HasColumnType("int").ValueGeneratedOnAdd().IsRequired();

        // RequestFlightProposalGroupId
        entity.Property(c => c.RequestFlightProposalGroupId).HasColumnType("int").IsRequired();

        // Flight ID
        entity.Property(c => c.FlightID).HasColumnType("nvarchar(1000)");

        // Origin Code
        entity.Property(c => c.OriginCode).HasColumnType("nvarchar(5)");

        // Origin Airport Name
        entity.Property(c => c.OriginAirportName).HasColumnType("nvarchar(100)");

        // Origin City
        entity.Property(c => c.OriginCity).HasColumnType("nvarchar(50)");

        // Destination Code
        entity.Property(c => c.DestinationCode).HasColumnType("nvarchar(5)");

        // Destination Airport Name
        entity.Property(c => c.DestinationAirportName).HasColumnType("nvarchar(100)");

        // Destination City
        entity.Property(c => c.DestinationCity).HasColumnType("nvarchar(50)");

        // Marketing Airline
        entity.Property(c => c.MarketingAirline).HasColumnType("nvarchar(5)");

        // Operating Airline
        entity.Property(c => c.OperatingAirline).HasColumnType("nvarchar(5)");

        // Flight Number
        entity.Property(c => c.FlightNumber).HasColumnType("nvarchar(20)");

        // Departure DateTime
        entity.Property(c => c.DepartureDateTime).HasColumnType("datetime");

        // Arrival DateTime
        entity.Property(c => c.ArrivalDateTime).HasColumnType("datetime");

        // Duration
        entity.Property(c => c.Duration).HasColumnType("nvarchar(10)");

        // Aircraft
        entity.Property(c => c.Aircraft).HasColumnType("nvarchar(50)");

        // Flight Class
        entity.Property(c => c.FlightClass).HasColumnType("nvarchar(10)");

        // RequestFlightProposalGroup (RequestFlightProposalGroupsModel)
        entity.HasOne(d => d.RequestFlightProposalGroup)
            .WithMany(p => p.RequestFlightProposalGroupDetails)
            .HasForeignKey(d => d.RequestFlightProposalGroupId)
            .OnDelete(DeleteBehavior.Restrict);
    }

    #endregion
}
