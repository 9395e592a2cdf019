using Domain.Models.Identities;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Persistence.EntityMaps.Identities
{
    /// <summary>
    /// Responsible for mapping ClientUserChatDetailsModel to its database's schema in ClientUserChatDetails table
    /// </summary>
    public class ClientUserChatDetailsMap : IEntityTypeConfiguration<ClientUserChatDetailsModel>
    {
        /// <summary>
        /// این تابع وظیفه متدشناسی  این کلاس ر ابر عهده دارد
        /// </summary>
        /// <param name="builder">
        /// این کلاس برای ایجاد مدل اطلاعات دریافتی استفاده می شود
        /// </param>
        public void Configure(EntityTypeBuilder<ClientUserChatDetailsModel> builder)
        {
            //Provide Mapping for ClientUserChatDetailsModel
            builder.ToTable("ClientUserChatDetails");
            //define PK
            builder.HasKey(q => q.Id);
            //SetIndexes
            builder.HasIndex(q => q.RegDateTime);

            /* 
             *-----------Id-------------
             * int
            */
            builder.Property(q => q.Id)
                .HasColumnType("int")
                .ValueGeneratedOnAdd();

            /* 
             *-----------Text-------------
             * نوع داده  متن
             * طول  حداکثر 4000 حرف
            */
            builder.Property(c => c.Text)
            .HasColumnType("nvarchar(4000)");

            /* 
             *-----------FileMessagePath-------------
             * نوع داده  متن
             * طول  حداکثر 300 حرف
            */
            builder.Property(c => c.FileMessagePath)
            .HasColumnType("nvarchar(300)");

            /* 
            *-----------IsFileMessage-------------
            *  نوع داده  دودویی
            *  ضروری است غیر تهی است 
            *  پیش فرض  در برنامه مقدار آن صفر است به معنای  پیام متنی
           */
            builder.Property(c => c.IsFileMessage)
            .HasColumnType("bit")
            .IsRequired();

            /* 
             *-----------MessageOwnerUserId-------------
             *  نوع داده عدد صحیح
             *  ضروری است غیر تهی است
            */
            builder.Property(c => c.MessageOwnerUserId)
            .HasColumnType("int")
            .IsRequired();

            /* 
             *-----------ClientUserChatId-------------
             *  نوع داده عدد صحیح
             *  ضروری است غیر تهی است
            */
            builder.Property(c => c.ClientUserChatId)
            .HasColumnType("int")
            .IsRequired();

            /* 
             *-----------RegDateTime-------------
             * زمان ارسال
            */
            builder.Property(c => c.RegDateTime)
                .HasColumnType("datetime")
                .IsRequired();

            /* 
             *-----------ModDateTime-------------
             * زمان ویرایش
            */
            builder.Property(c => c.ModDateTime)
                .HasColumnType("datetime");

            /* 
             *-----------ModUserId-------------
             *  نوع داده عدد صحیح              
            */
            builder.Property(c => c.ModUserId)
            .HasColumnType("int");

            #region Relations

            //نوع  رابطه یک به چند
            builder.HasOne(c => c.ModUser)
                .WithMany()
                .HasForeignKey(c => c.ModUserId)
                .OnDelete(DeleteBehavior.Restrict);

            //نوع  رابطه یک به چند
            builder.HasOne(c => c.ClientUserChat)
                .WithMany(c => c.ClientUserChatDetails)
                .HasForeignKey(c => c.ClientUserChatId)
                .OnDelete(DeleteBehavior.Cascade);

            //نوع  رابطه یک به چند
            builder.HasOne(c => c.MessageOwnerUser)
                .WithMany() 
                .HasForeignKey(c => c.MessageOwnerUserId)
                .OnDelete(DeleteBehavior.Restrict);
            #endregion  
        }
    }
}
