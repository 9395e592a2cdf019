/*
 * Maps the link table that joins flight search output rules to airlines, with one identity-keyed
 * row for each rule–airline pair.
 */
using Domain.Models.VairableDefinitions;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Persistence.EntityMaps.VairableDefinitions
{
   public class FlightSearchOutputRuleAirlinesMap : IEntityTypeConfiguration<FlightSearchOutputRuleAirlinesModel>
   {
      public void Configure(EntityTypeBuilder<FlightSearchOutputRuleAirlinesModel> entity)
      {
         entity.ToTable("FlightSearchOutputRuleAirlines");

         entity.HasKey(c => c.Id);
         entity.Property(c => c.Id).HasColumnType("int").ValueGeneratedOnAdd().IsRequired();
         entity.Property(c => c.FlightSearchOutputRuleId).HasColumnType("int").IsRequired();
         entity.Property(c => c.AirlineId).HasColumnType("int").IsRequired();

         // Removing an output rule deletes its airline rows. The Restrict below stops an airline
         // from being deleted while a row still names it.
         entity.HasOne(c => c.FlightSearchOutputRule).WithMany(c => c.FlightSearchOutputRuleAirlines).HasForeignKey(c => c.FlightSearchOutputRuleId).OnDelete(DeleteBehavior.Cascade);
         entity.HasOne(c => c.Airline).WithMany(c => c.FlightSearchOutputRuleAirlines).HasForeignKey(c => c.AirlineId).OnDelete(DeleteBehavior.Restrict);
      }
   }
}
