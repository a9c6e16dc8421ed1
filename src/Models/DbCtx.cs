/*
 * Exposes the tables and views as EF6 sets over one connection. The static constructor runs once
 * before the first instance; each instance opens the connection string named in config, and the
 * first use of a context in the AppDomain runs OnModelCreating, whose model EF caches for every
 * later instance.
 */
using System.Data.Entity;
using WebAppRestObtaNo.Models.Map;

namespace WebAppRestObtaNo.Models
{
    /// <summary>
    /// Context over the existing PostgreSQL tables and views of schema "public"; the connection
    /// string "DbCtx" is in Web.config. No initializer: the schema is never created or changed here.
    /// </summary>
    public class DbCtx : DbContext
    {
        static DbCtx()
        {
            // Passing null removes the initializer, so EF neither creates the database nor
            // compares the model with it before first use.
            Database.SetInitializer<DbCtx>(null);
        }

        /// <summary>
        /// The name= form makes EF throw when config has no connection string of that name, instead
        /// of picking a database by convention.
        /// </summary>
        public DbCtx() : base("name=DbCtx")
        {
            // Responses carry only what the controllers ask for: no proxies, no lazy loading.
            Configuration.ProxyCreationEnabled = false;
        }

        /// <summary>
        /// Set property names matter only to code; EF names tables after the entity types unless a
        /// configuration says otherwise.
        /// </summary>
        public DbSet<Cadastro> Cadastros { get; set; }
        public DbSet<Cidade> Cidades { get; set; }
        public DbSet<Coletagem> Coletagens { get; set; }
        public DbSet<ColetagemItem> ColetagemItens { get; set; }
        public DbSet<Comanda> Comandas { get; set; }
        public DbSet<Empresa> Empresas { get; set; }
        public DbSet<Estado> Estados { get; set; }
        public DbSet<Funcionario> Funcionarios { get; set; }
        public DbSet<Geral> Gerais { get; set; }
        public DbSet<Grupo> Grupos { get; set; }
        public DbSet<Imei> Imeis { get; set; }
        public DbSet<ListaPreco> ListasPrecos { get; set; }
        public DbSet<Mobile> Mobiles { get; set; }
        public DbSet<ModoPreparo> ModoPreparos { get; set; }
        public DbSet<PedidoItem> PedidoItens { get; set; }
        public DbSet<Pedido> Pedidos { get; set; }
        public DbSet<ProdutoImagem> ProdutoImagens { get; set; }
        public DbSet<ProdutoLote> ProdutoLotes { get; set; }
        public DbSet<ProdutoComposicao> ProdutosComposicao { get; set; }
        public DbSet<Produto> Produtos { get; set; }
        public DbSet<ProdutoEmpresa> ProdutosEmpresa { get; set; }
        public DbSet<ProdutoExtra> ProdutoExtras { get; set; }
        public DbSet<ProdutoOpcao1> ProdutosOpcoes1 { get; set; }
        public DbSet<ProdutoOpcao2> ProdutosOpcoes2 { get; set; }
        public DbSet<ProdutoSabor> ProdutosSabores { get; set; }
        public DbSet<ProdutoVendaRapida> ProdutosVendaRapida { get; set; }
        public DbSet<Sabor> Sabores { get; set; }
        public DbSet<ViewProdutoColeta> ViewProdutosColeta { get; set; }

        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // Any table or view mapped without an explicit schema is read from schema public.
            modelBuilder.HasDefaultSchema("public");
            // Registers each non-abstract EntityTypeConfiguration or ComplexTypeConfiguration with
            // a parameterless constructor in this assembly, so a new map class takes effect
            // without being listed here.
            modelBuilder.Configurations.AddFromAssembly(typeof(DbCtx).Assembly);
        }
    }
}
