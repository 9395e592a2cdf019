/*
 * Maps the link table between fare rules and providers, where each row pairs one FlightFareRule
 * with one Provider by integer key and gets its Id from the database on insert.
 */
using Domain.Models.Partners;
using Domain.Models.VairableDefinitions;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Persistence.EntityMaps.VairableDefinitions
{
   public class FlightFareRuleProvidersMap : IEntityTypeConfiguration<FlightFareRuleProvidersModel>
   {
      public void Configure(EntityTypeBuilder<FlightFareRuleProvidersModel> entity)
      {
         entity.ToTable("FlightFareRuleProviders");

         entity.HasKey(c => c.Id);
         entity.Property(c => c.Id).HasColumnType("int").ValueGeneratedOnAdd().IsRequired();
         entity.Property(c => c.FlightFareRuleId).HasColumnType("int").IsRequired();
         entity.Property(c => c.ProviderId).HasColumnType("int").IsRequired();

         // Deleting a fare rule also deletes its provider link rows.
         entity.HasOne(c => c.FlightFareRule).WithMany(c => c.FlightFareRuleProviders).HasForeignKey(c => c.FlightFareRuleId).OnDelete(DeleteBehavior.Cascade);
         // Restrict stops a provider from being deleted while any link row still points at it, so
         // those links must be removed first.
         entity.HasOne(c => c.Provider).WithMany(c => c.FlightFareRuleProviders).HasForeignKey(c => c.ProviderId).OnDelete(DeleteBehavior.Restrict);
      }
   }
}
