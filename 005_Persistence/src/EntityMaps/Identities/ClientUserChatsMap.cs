using Domain.Models.Identities;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Persistence.EntityMaps.Identities
{
    /// <summary>
    /// Responsible for mapping ClientUserChat's table schema to its database
    /// </summary>
    public class ClientUserChatsMap : IEntityTypeConfiguration<ClientUserChatsModel>
    {
        /// <summary>
        /// این تابع وظیفه متدشناسی  این کلاس ر ابر عهده دارد
        /// //در این کلاس جدول مه و پایگاه داده  متدشناسی  می شو در اصل mapping انجام میدهد
        /// هم چنین به ابجکت برای ذخیره سازی در پایگاه داده اضافه میکند
        /// این ابجکت در داخل درایو کوئری ایجاد می شودو  به پایگاه داده برای ثبت اضافه می شود
        /// </summary>
        /// <param name="builder">
        /// این کلاس برای ایجاد مدل اطلاعات دریافتی استفاده می شود
        /// </param>
        public void Configure(EntityTypeBuilder<ClientUserChatsModel> builder)
        {
            //Provide Mapping for ClientUserChatsModel
            builder.ToTable("ClientUserChats");
            //define PK
            builder.HasKey(q => q.Id);
            //SetIndexes
            builder.HasIndex(c => c.LastChatRegDateTime);
            // Composite index with the chat's unanswered-by-admin flag first and last message time
            // second, so a lookup filtered on AdminHasUnanwerdChat can also be ordered by
            // LastChatRegDateTime from the same index. Changing the column order would leave the
            // flag filter unable to seek on it. Both columns are required, so every row is indexed
            // with a concrete value.
            builder.HasIndex(c => new { c.AdminHasUnanwerdChat, c.LastChatRegDateTime });
            // Counterpart of the previous index for the client side, keyed on
            // ClientUserHasUnanwerdChat then LastChatRegDateTime. The two flags are separate bit
            // columns, so a chat can be unanswered for both sides at once, for either side, or for
            // neither. Each flag needs its own leading index, because one composite index cannot
            // serve a filter on the other flag.
            builder.HasIndex(c => new { c.ClientUserHasUnanwerdChat, c.LastChatRegDateTime });

            /* 
             *-----------Id-------------
             * int
            */
            builder.Property(q => q.Id)
                .HasColumnType("int")
                .ValueGeneratedOnAdd();

            /* 
             *-----------ClientUserId-------------
            *  نوع داده عدد صحیح
            *  ضروری است غیر تهی است
            */
            builder.Property(c => c.ClientUserId)
            .HasColumnType("int")
            .IsRequired();

            /* 
             *-----------LastMessageText-------------
             * نوع داده  متن
             * طول  حداکثر 4000 حرف
             *  ضروری است غیر تهی است
            */
            builder.Property(c => c.LastMessageText)
            .HasColumnType("nvarchar(4000)")
            .IsRequired();

            /* 
             *-----------LastChatRegDateTime-------------
             * زمان ارسال
            */
            builder.Property(c => c.LastChatRegDateTime)
                .HasColumnType("datetime")
                .IsRequired();

            /* 
            *-----------AdminHasUnanwerdChat-------------
             *  نوع داده  دودویی
             *  ضروری است غیر تهی است 
             *  پیش فرض  در برنامه مقدار آن صفر است
            */
            builder.Property(c => c.AdminHasUnanwerdChat)
            .HasColumnType("bit")
            .IsRequired();

            /* 
            *-----------ClientUserHasUnanwerdChat-------------
            *  نوع داده  دودویی
            *  ضروری است غیر تهی است 
            *  پیش فرض  در برنامه مقدار آن صفر است
           */
            builder.Property(c => c.ClientUserHasUnanwerdChat)
            .HasColumnType("bit")
            .IsRequired();

            /* 
                *-----------RegDateTime-------------
                * زمان ثبت
            */
            builder.Property(c => c.RegDateTime)
                .HasColumnType("datetime")
                .IsRequired();
            #region Relations

            //نوع  رابطه یک به چند
            builder.HasOne(c => c.ClientUser)
                .WithMany()
                .HasForeignKey(c => c.ClientUserId)
                .OnDelete(DeleteBehavior.Restrict);                 
            #endregion  
        }
    }
}
