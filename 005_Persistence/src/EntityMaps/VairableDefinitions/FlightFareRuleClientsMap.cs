/*
 * Configures the table that links flight fare rules to clients, with one row per pair and a
 * generated int key. Deleting a rule removes its client rows, while a client referenced here
 * cannot be deleted.
 */
using Domain.Models.VairableDefinitions;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore;

namespace Persistence.EntityMaps.VairableDefinitions
{
    public class FlightFareRuleClientsMap : IEntityTypeConfiguration<FlightFareRuleClientsModel>
    {
        /// <summary>
        /// Configures the entity mapping for the FlightFareRuleClients table.
        /// </summary>
        /// <param name="entity">The entity type builder to configure.</param>
        public void Configure(EntityTypeBuilder<FlightFareRuleClientsModel> entity)
        {
            entity.ToTable("FlightFareRuleClients");
            entity.HasKey(c => c.Id);

            entity.Property(c => c.Id).HasColumnType("int").ValueGeneratedOnAdd().IsRequired(true);
            entity.Property(c => c.FlightFareRuleId).HasColumnType("int").IsRequired(true);
            entity.Property(c => c.ClientId).HasColumnType("int").IsRequired(true);

            entity.HasOne(c => c.FlightFareRule)
                .WithMany(c => c.FlightFareRuleClients)
                .HasForeignKey(c => c.FlightFareRuleId)
                .OnDelete(DeleteBehavior.Cascade);

            // WithMany() without a lambda gives the client entity no collection of these rows, so
            // the link is reachable only from the rule side. Restrict still blocks deleting any
            // client that is referenced.
            entity.HasOne(c => c.Client)
                .WithMany()
                .HasForeignKey(c => c.ClientId)
                .OnDelete(DeleteBehavior.Restrict);
        }
    }
}
