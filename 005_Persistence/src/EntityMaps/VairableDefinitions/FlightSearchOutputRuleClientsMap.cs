/*
 * Maps the link table that joins flight search output rules to clients, with one identity-keyed
 * row for each pair. Through WithMany(), the client side has no collection leading back to these
 * rows.
 */
using Domain.Models.Partners;
using Domain.Models.VairableDefinitions;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Persistence.EntityMaps.VairableDefinitions
{
   public class FlightSearchOutputRuleClientsMap : IEntityTypeConfiguration<FlightSearchOutputRuleClientsModel>
   {
      public void Configure(EntityTypeBuilder<FlightSearchOutputRuleClientsModel> entity)
      {
         entity.ToTable("FlightSearchOutputRuleClients");

         entity.HasKey(c => c.Id);
         entity.Property(c => c.Id).HasColumnType("int").ValueGeneratedOnAdd().IsRequired();
         entity.Property(c => c.ClientId).HasColumnType("int").IsRequired();
         entity.Property(c => c.FlightSearchOutputRuleId).HasColumnType("int").IsRequired();

         entity.HasOne(c => c.Client).WithMany().HasForeignKey(c => c.ClientId).OnDelete(DeleteBehavior.Restrict);
         // Unlike the airline and origin-destination tables, this link uses Restrict. A rule's
         // client rows must therefore be deleted before the rule itself can be.
         entity.HasOne(c => c.FlightSearchOutputRule).WithMany(c => c.FlightSearchOutputRuleClients).HasForeignKey(c => c.FlightSearchOutputRuleId).OnDelete(DeleteBehavior.Restrict);
      }
   }
}
