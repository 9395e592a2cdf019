/*
 * Configures the table that links flight fare rules to airlines, with one row per pair and a
 * generated int key. Deleting a fare rule deletes its airline rows, while an airline that is still
 * listed cannot be deleted.
 */
using Domain.Models.VairableDefinitions;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore;

namespace Persistence.EntityMaps.VairableDefinitions
{
    public class FlightFareRuleAirlinesMap : IEntityTypeConfiguration<FlightFareRuleAirlinesModel>
    {
        /// <summary>
        /// Configures the entity mapping for the FlightFareRuleAirlines table.
        /// </summary>
        /// <param name="entity">The entity type builder to configure.</param>
        public void Configure(EntityTypeBuilder<FlightFareRuleAirlinesModel> entity)
        {
            entity.ToTable("FlightFareRuleAirlines");
            entity.HasKey(c => c.Id);

            entity.Property(c => c.Id).HasColumnType("int").ValueGeneratedOnAdd().IsRequired(true);
            entity.Property(c => c.FlightFareRuleId).HasColumnType("int").IsRequired(true);
            entity.Property(c => c.AirlineId).HasColumnType("int").IsRequired(true);

            entity.HasOne(c => c.FlightFareRule)
                .WithMany(c => c.FlightFareRuleAirlines)
                .HasForeignKey(c => c.FlightFareRuleId)
                .OnDelete(DeleteBehavior.Cascade);

            // Unlike the fare rule client map, this side names a collection, so an airline exposes
            // its fare-rule links for loading and querying.
            entity.HasOne(c => c.Airline)
                .WithMany(c => c.FlightFareRuleAirlines)
                .HasForeignKey(c => c.AirlineId)
                .OnDelete(DeleteBehavior.Restrict);
        }
    }
}
