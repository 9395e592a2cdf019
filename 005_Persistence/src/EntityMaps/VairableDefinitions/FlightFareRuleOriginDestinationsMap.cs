/*
 * Configures the table of origin and destination entries for flight fare rules. Each row belongs
 * to one rule and carries separate foreign keys to an airport, a city and a country, one set for
 * its origin and one for its destination. Rows are removed with their rule through cascade delete.
 * Every place reference uses restrict, so a place that is still referenced cannot be deleted.
 */
using Domain.Models.VairableDefinitions;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Persistence.EntityMaps.VairableDefinitions
{
    public class FlightFareRuleOriginDestinationsMap : IEntityTypeConfiguration<FlightFareRuleOriginDestinationsModel>
    {
        /// <summary>
        /// Configures the entity mapping for the FlightFareRuleOriginDestinations table.
        /// </summary>
        /// <param name="entity">The entity type builder to configure.</param>
        public void Configure(EntityTypeBuilder<FlightFareRuleOriginDestinationsModel> entity)
        {
            entity.ToTable("FlightFareRuleOriginDestinations");
            entity.HasKey(c => c.Id);

            entity.Property(c => c.Id).HasColumnType("int").ValueGeneratedOnAdd().IsRequired(true);
            entity.Property(c => c.OriginCityId).HasColumnType("int");
            entity.Property(c => c.OriginCountryId).HasColumnType("int");
            entity.Property(c => c.OriginAirportId).HasColumnType("int");
            entity.Property(c => c.FlightFareRuleId).HasColumnType("int").IsRequired(true);
            entity.Property(c => c.Inx).HasColumnType("int");

            entity.HasOne(c => c.FlightFareRule)
                .WithMany(c => c.FlightFareRuleOriginDestinations)
                .HasForeignKey(c => c.FlightFareRuleId)
                .OnDelete(DeleteBehavior.Cascade);

            // Each place entity exposes two inverse collections, From... for origins and To... for
            // destinations. Two relationships to the same entity type need distinct navigations so
            // EF Core can tell them apart.
            entity.HasOne(c => c.OriginAirport)
                .WithMany(c => c.FromFlightFareRuleOriginDestinations)
                .HasForeignKey(c => c.OriginAirportId)
                .OnDelete(DeleteBehavior.Restrict);

            entity.HasOne(c => c.OriginCity)
                .WithMany(c => c.FromFlightFareRuleOriginDestinations)
                .HasForeignKey(c => c.OriginCityId)
                .OnDelete(DeleteBehavior.Restrict);

            entity.HasOne(c => c.OriginCountry)
                .WithMany(c => c.FromFlightFareRuleOriginDestinations)
                .HasForeignKey(c => c.OriginCountryId)
                .OnDelete(DeleteBehavior.Restrict);

            // The destination key properties have no explicit Property call, so their column types
            // and nullability come from EF Core conventions and the model's CLR types.
            entity.HasOne(c => c.DestinationAirport)
                .WithMany(c => c.ToFlightFareRuleOriginDestinations)
                .HasForeignKey(c => c.DestinationAirportId)
                .OnDelete(DeleteBehavior.Restrict);
            
            entity.HasOne(c => c.DestinationCity)
                .WithMany(c => c.ToFlightFareRuleOriginDestinations)
                .HasForeignKey(c => c.DestinationCityId)
                .OnDelete(DeleteBehavior.Restrict);

            entity.HasOne(c => c.DestinationCountry)
                .WithMany(c => c.ToFlightFareRuleOriginDestinations)
                .HasForeignKey(c => c.DestinationCountryId)
                .OnDelete(DeleteBehavior.Restrict);
        }
    }
}
