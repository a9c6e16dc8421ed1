/*
 * Maps ModoPreparo to produtosmodopreparo, binding the plain names Id, Nome, ProdutoId and Padrao
 * to promodpre_ columns, all of them required.
 */
using System.Data.Entity.ModelConfiguration;
using System.Data.Entity.ModelConfiguration.Conventions;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;
using System.Data.Entity;
using System.Web.Security;

namespace WebAppRestObtaNo.Models.Map
{
    public class ModoPreparoMap : EntityTypeConfiguration<ModoPreparo>
    {
        public ModoPreparoMap()
        {
            // Primary Key
            this.ToTable("produtosmodopreparo");
            // Id is the key with no generated-value option set in this map, unlike the other maps
            // here, which mark their keys as Identity.
            this.HasKey(k => k.Id);
            this.Property(p => p.Id).HasColumnName("promodpre_key").HasColumnType("int4").IsRequired();
            this.Property(p => p.Nome).HasColumnName("promodpre_nome").HasColumnType("varchar").IsRequired().HasMaxLength(30);
            this.Property(p => p.ProdutoId).HasColumnName("promodpre_pro_key").HasColumnType("int4").IsRequired();
            this.Property(p => p.Padrao).HasColumnName("promodpre_padrao").HasColumnType("int2").IsRequired();
        }
    }
}
