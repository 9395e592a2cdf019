/*
 * Maps user groups to the UserGroups table, with explicit Ids, English and Persian names of up to
 * 50 characters, and a required active flag.
 */
using Domain.Models.ConstDefinitions;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Persistence.EntityMaps.ConstDefinitions
{
    public class UserGroupsMap : IEntityTypeConfiguration<UserGroupsModel>
    {
        public void Configure(EntityTypeBuilder<UserGroupsModel> entity)
        {

            entity.ToTable("UserGroups");

            entity.HasKey(c => c.Id);

            // Ids are assigned by the code or seed data, not by an identity column.
            entity.Property(c => c.Id)
                .HasColumnType("int")
                .ValueGeneratedNever()
                .IsRequired(true);


            // varchar for the English name and nvarchar for the Persian name, so only the Persian
            // column stores Unicode.
            entity.Property(c => c.Name_EN)
                .HasColumnType("varchar(50)")
                .IsRequired(true);


            entity.Property(c => c.Name_FA)
                .HasColumnType("nvarchar(50)")
                .IsRequired(true);


            // Stored as bit and required, so every group row carries an explicit active or
            // inactive value.
            entity.Property(c => c.IsActive)
                .HasColumnType("bit")
                .IsRequired(true);

        }
    }
}
