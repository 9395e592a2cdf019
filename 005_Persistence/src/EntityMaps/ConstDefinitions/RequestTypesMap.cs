/*
 * Maps the fixed set of request types to the RequestTypes table, with required English and Persian
 * titles of up to 30 characters.
 */
using Domain.Models.ConstDefinitions;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Persistence.EntityMaps.ConstDefinitions
{
    public class RequestTypesMap : IEntityTypeConfiguration<RequestTypesModel>
    {
        public void Configure(EntityTypeBuilder<RequestTypesModel> entity)
        {

            entity.ToTable("RequestTypes");

            entity.HasKey(c => c.Id);

            // Ids must be supplied explicitly because the database does not generate them.
            entity.Property(c => c.Id)
                .HasColumnType("int")
                .ValueGeneratedNever()
                .IsRequired(true);


            // Non-Unicode varchar suits the English text; the Persian title uses nvarchar.
            entity.Property(c => c.Title_EN)
                .HasColumnType("varchar(30)")
                .IsRequired(true);


            entity.Property(c => c.Title_FA)
                .HasColumnType("nvarchar(30)")
                .IsRequired(true);

        }
    }
}
