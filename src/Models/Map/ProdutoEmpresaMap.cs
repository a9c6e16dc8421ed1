/*
 * Maps ProdutoEmpresa to produtosempresas with a store-generated key, required product and company
 * key columns, a value and a quantity. It also declares the required link from each row to its
 * Produto, which lists these rows in its ProdutosEmpresa collection.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.ModelConfiguration;

namespace WebAppRestObtaNo.Models.Map
{
    public class ProdutoEmpresaMap : EntityTypeConfiguration<ProdutoEmpresa>
    {
        public ProdutoEmpresaMap()
        {
            this.ToTable("produtosempresas");

            this.Property(p => p.ProEmpKey).HasDatabaseGeneratedOption(DatabaseGeneratedOption.Identity);
            this.HasKey(k => k.ProEmpKey);
            this.Property(p => p.ProEmpKey).HasColumnName("proemp_key").HasColumnType("int4").IsRequired();
            this.Property(p => p.ProEmpProKey).HasColumnName("proemp_pro_key").HasColumnType("int4").IsRequired();
            this.Property(p => p.ProEmpEmpKey).HasColumnName("proemp_emp_key").HasColumnType("int4").IsRequired();
            this.Property(p => p.ProEmpValor).HasColumnName("proemp_valor").HasColumnType("numeric").HasPrecision(10, 2).IsRequired();
            // The quantity keeps three decimals: (10, 3) allows up to 9,999,999.999, while the
            // value above keeps two.
            this.Property(p => p.ProEmpQtd).HasColumnName("proemp_qtd").HasColumnType("numeric").HasPrecision(10, 3).IsRequired();

            // ProEmpProKey is the foreign key, so a row cannot be saved without a Produto. Cascade
            // delete is off, so deleting a Produto does not make Entity Framework delete its rows
            // here.
            this.HasRequired(p => p.Produto)
                .WithMany(p => p.ProdutosEmpresa)
                .HasForeignKey(p => p.ProEmpProKey)
                .WillCascadeOnDelete(false);
        }
    }
}
