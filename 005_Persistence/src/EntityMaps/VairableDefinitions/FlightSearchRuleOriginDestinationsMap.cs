using Domain.Models.VairableDefinitions;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Persistence.EntityMaps.VairableDefinitions
{
   public class FlightSearchRuleOriginDestinationsMap : IEntityTypeConfiguration<FlightSearchRuleOriginDestinationsModel>
   {
      public void Configure(EntityTypeBuilder<FlightSearchRuleOriginDestinationsModel> entity)
      {
         // Deleting a search rule deletes all its routes.
         entity.HasOne(c => c.FlightSearchRule).WithMany(c => c.FlightSearchRuleOriginDestinations)
            .HasForeignKey(c => c.FlightSearchRuleId).OnDelete(DeleteBehavior.Cascade);

         // City and country links are Restrict, so a location that any route still names cannot be
         // deleted. Each side has its own inverse collection: From for origin, To for destination.
         entity.HasOne(c => c.OriginCity).WithMany(c => c.FromFlightSearchRuleOriginDestinations)
            .HasForeignKey(c => c.OriginCityId).OnDelete(DeleteBehavior.Restrict);
         entity.HasOne(c => c.OriginCountry).WithMany(c => c.FromFlightSearchRuleOriginDestinations)
            .HasForeignKey(c => c.OriginCountryId).OnDelete(DeleteBehavior.Restrict);

         entity.HasOne(c => c.DestinationCity).WithMany(c => c.ToFlightSearchRuleOriginDestinations)
            .HasForeignKey(c => c.DestinationCityId).OnDelete(DeleteBehavior.Restrict);
         entity.HasOne(c => c.DestinationCountry).WithMany(c => c.ToFlightSearchRuleOriginDestinations)
            .HasForeignKey(c => c.DestinationCountryId).OnDelete(DeleteBehavior.Restrict);
      }
   }
}
