/*
 * Maps Coletagem onto the coletagens table with a database-generated col_key; besides the key,
 * only col_emp_key is required, and the two timestamps and col_exc may be null.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.ModelConfiguration;
using System.Web;

namespace WebAppRestObtaNo.Models.Map
{
    public class ColetagemMap: EntityTypeConfiguration<Coletagem>
    {
        public ColetagemMap()
        {
            //Primary Key
            this.ToTable("coletagens");
            this.Property(p => p.ColKey).HasDatabaseGeneratedOption(DatabaseGeneratedOption.Identity);
            this.HasKey(k => k.ColKey);

            //Propriedades
            this.Property(p => p.ColKey).HasColumnName("col_key").HasColumnType("int4").IsRequired();
            this.Property(p => p.ColDataAbe).HasColumnName("col_dataabe").HasColumnType("timestamp").IsOptional();
            // col_exc is a small int2 column rather than a boolean, so any short value can be
            // stored in it.
            this.Property(p => p.ColExc).HasColumnName("col_exc").HasColumnType("int2").IsOptional();
            this.Property(p => p.ColDataFec).HasColumnName("col_datafec").HasColumnType("timestamp").IsOptional();
            this.Property(p => p.ColEmpKey).HasColumnName("col_emp_key").HasColumnType("int4").IsRequired();
        }
    }
}
