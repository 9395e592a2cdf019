/*
 * Maps rows that attach origin and destination places to a flight search output rule. Each end can
 * be given as an airport, a city or a country through separate keys. Rows are deleted along with
 * their rule, but airports, cities and countries cannot be deleted while a row refers to them.
 */
using Domain.Models.VairableDefinitions;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Persistence.EntityMaps.VairableDefinitions
{
   public class FlightSearchOutputRuleOriginDestinationsMap : IEntityTypeConfiguration<FlightSearchOutputRuleOriginDestinationsModel>
   {
      public void Configure(EntityTypeBuilder<FlightSearchOutputRuleOriginDestinationsModel> entity)
      {
         entity.ToTable("FlightSearchOutputRuleOriginDestinations");

         entity.HasKey(c => c.Id);
         entity.Property(c => c.Id).HasColumnType("int").ValueGeneratedOnAdd().IsRequired();
         // The origin keys and Inx are not marked required, so whether they accept NULL follows
         // the model's property types.
         entity.Property(c => c.OriginCityId).HasColumnType("int");
         entity.Property(c => c.OriginCountryId).HasColumnType("int");
         entity.Property(c => c.OriginAirportId).HasColumnType("int");
         entity.Property(c => c.FlightSearchOutputRuleId).HasColumnType("int").IsRequired();
         entity.Property(c => c.Inx).HasColumnType("int");

         entity.HasOne(c => c.FlightSearchOutputRule).WithMany(c => c.FlightSearchOutputRuleOriginDestinations)
            .HasForeignKey(c => c.FlightSearchOutputRuleId).OnDelete(DeleteBehavior.Cascade);

         // Each place type has two collections, From and To, because this table refers to it
         // twice. Pairing each foreign key with its own collection keeps the origin and
         // destination relationships separate.
         entity.HasOne(c => c.OriginAirport).WithMany(c => c.FromFlightSearchOutputRuleOriginDestinations)
            .HasForeignKey(c => c.OriginAirportId).OnDelete(DeleteBehavior.Restrict);
         entity.HasOne(c => c.OriginCity).WithMany(c => c.FromFlightSearchOutputRuleOriginDestinations)
            .HasForeignKey(c => c.OriginCityId).OnDelete(DeleteBehavior.Restrict);
         entity.HasOne(c => c.OriginCountry).WithMany(c => c.FromFlightSearchOutputRuleOriginDestinations)
            .HasForeignKey(c => c.OriginCountryId).OnDelete(DeleteBehavior.Restrict);

         // The destination keys have no Property line, so EF Core conventions set their column
         // types and nullability.
         entity.HasOne(c => c.DestinationAirport).WithMany(c => c.ToFlightSearchOutputRuleOriginDestinations)
            .HasForeignKey(c => c.DestinationAirportId).OnDelete(DeleteBehavior.Restrict);
         entity.HasOne(c => c.DestinationCity).WithMany(c => c.ToFlightSearchOutputRuleOriginDestinations)
            .HasForeignKey(c => c.DestinationCityId).OnDelete(DeleteBehavior.Restrict);
         entity.HasOne(c => c.DestinationCountry).WithMany(c => c.ToFlightSearchOutputRuleOriginDestinations)
            .HasForeignKey(c => c.DestinationCountryId).OnDelete(DeleteBehavior.Restrict);
      }
   }
}
