using Domain.Models.Identities;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Persistence.EntityMaps.Identities
{
    /// <summary>
    ///  Responsible for mapping ClientUserPermission's table schema to its database
    /// </summary>
    public class ClientUserPermissionsMap : IEntityTypeConfiguration<ClientUserPermissionsModel>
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
        public void Configure(EntityTypeBuilder<ClientUserPermissionsModel> builder)
        {
            //Provide Mapping for ClientUserPermissionsModel
            builder.ToTable("ClientUserPermissions");
            //define PK
            builder.HasKey(q => q.Id);


            /* 
             *-----------Id-------------
            *  نوع داده  عدد صحیح
            *  ضروری است غیر تهی است
            */
            builder.Property(c => c.Id)
            .HasColumnType("int")
            .ValueGeneratedNever();

            /* 
             *-----------SystemTitle-------------
            *  نوع داده متن
            *  ضروری است غیر تهی است
            *  فقط خوانا است برای کاربردهای نام گذاری سیستمی است
            *  نام نمایشی در سیستم نیست
            */
            builder.Property(c => c.SystemTitle)
                .HasColumnType("nvarchar(100)")
                .IsRequired();

            /* 
             *-----------TitleFA-------------
             *  نوع داده متن
             *  طول داده حداکثر 100 حرف
             *  ضروری است غیر تهی است
             *  قابل نمایش در رابط کاربری و فقط فارسی
            */
            builder.Property(c => c.TitleFA)
                .HasColumnType("nvarchar(100)")
                .IsRequired();

            /* 
             *-----------TitleEN-------------
             *  نوع داده متن
             *  طول داده حداکثر 100 حرف
             *  ضروری است غیر تهی است
             *  ک کاربرد فعلا برای استفاده آتی است
            */
            builder.Property(c => c.TitleEN)
                .HasColumnType("varchar(100)")
                .IsRequired();
        }
    }
}
