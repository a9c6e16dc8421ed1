/*
 * Tests the read endpoints of the API against seeded database rows. Each test first empties the
 * tables it uses with Service.Clear, then writes its rows straight into the database through
 * Service.Sql or Service.Insert, and finally reads them back over HTTP. Results are compared
 * through Service.Values, which turns each element's property into text. One Service instance is
 * shared by every test, and the assembly turns off parallel runs, so a test's rows stay in place
 * until its reads are done.
 */
using System.Linq;
using Xunit;

namespace WebAppRestObtaNo.Tests
{
    /// <summary>
    /// Joining the "Service" collection makes xUnit pass the one shared Service into the
    /// constructor instead of creating a fixture per class.
    /// </summary>
    [Collection("Service")]
    public class ReadApiTests
    {
        readonly Service service;

        public ReadApiTests(Service service)
        {
            this.service = service;
        }

        /// <summary>
        /// Inserts a product with category, kitchen and pantry flags set to 0 and unit 'UN',
        /// binding $1 to $6 in argument order. A null grupo or ean is stored as SQL NULL because
        /// Sql maps null to DBNull. Returns the new pro_key.
        /// </summary>
        int Produto(string codigo, string reduzido, int? grupo, string nomeEcf, string nome, string ean = null)
        {
            return service.Insert(
                "INSERT INTO produtos (pro_codigo, pro_reduzido, pro_categoria, pro_gru1_codigo, pro_nomeecf, pro_cozinha, pro_cozinha2, pro_cozinha3, pro_copa, pro_nome, pro_ean, pro_un) "
                + "VALUES ($1, $2, 0, $3, $4, 0, 0, 0, 0, $5, $6, 'UN') RETURNING pro_key", codigo, reduzido, grupo, nomeEcf, nome, ean);
        }

        /// <summary>
        /// Gives a product a price in one company, with quantity fixed at 1, and returns the new
        /// proemp_key.
        /// </summary>
        int Preco(int produto, int empresa, decimal valor)
        {
            return service.Insert("INSERT INTO produtosempresas (proemp_pro_key, proemp_emp_key, proemp_valor, proemp_qtd) VALUES ($1, $2, $3, 1) RETURNING proemp_key", produto, empresa, valor);
        }

        int Empresa(string nome)
        {
            return service.Insert("INSERT INTO empresas (emp_nome) VALUES ($1) RETURNING emp_key", nome);
        }

        [Fact]
        public void CadastrosByNameKeyAndDocument()
        {
            // Clear uses TRUNCATE with CASCADE, so any tables that reference cadastros by foreign
            // key are emptied too.
            service.Clear("cadastros");
            var ze = service.Insert("INSERT INTO cadastros (cad_nome, cad_tipo, cad_cnpj) VALUES ('Ze Maria', 'F', '111') RETURNING cad_key");
            service.Insert("INSERT INTO cadastros (cad_nome, cad_tipo, cad_cnpj) VALUES ('Ana Maria', 'J', '111') RETURNING cad_key");
            service.Insert("INSERT INTO cadastros (cad_nome, cad_tipo, cad_cnpj) VALUES ('Joao', 'F', '222') RETURNING cad_key");

            // The filter "Maria" matches both 'Ze Maria' and 'Ana Maria' but not 'Joao'. Ana comes
            // first although she was inserted second, so the list comes back sorted by name.
            Assert.Equal(new[] { "Ana Maria", "Ze Maria" }, Service.Values(service.Json("api/cadastros?nome=Maria"), "CadNome"));
            Assert.Equal("Ze Maria", service.Json("api/cadastros/" + ze).GetProperty("CadNome").GetString());
            // Ze (F) and Ana (J) share the document '111', so the type F is what narrows the
            // result to Ze. That lookup returns a single object, not an array.
            Assert.Equal(ze, service.Json("api/cadastros?tipo=F&numCpfCnpj=111").GetProperty("CadKey").GetInt32());
            // When nothing matches, the lookup still answers 200, because Json asserts that
            // status, and its body is the JSON literal null.
            Assert.Equal("null", service.Json("api/cadastros?tipo=F&numCpfCnpj=999").GetRawText());
        }

        [Fact]
        public void CidadesByNameAndKey()
        {
            service.Clear("cidades");
            var santos = service.Insert("INSERT INTO cidades (cid_codigo, cid_ufs_codigo, cid_nome, cid_pai_codigo) VALUES (1, 35, 'Santos', 1) RETURNING cid_key");
            service.Insert("INSERT INTO cidades (cid_codigo, cid_ufs_codigo, cid_nome, cid_pai_codigo) VALUES (2, 35, 'Sao Vicente', 1) RETURNING cid_key");
            service.Insert("INSERT INTO cidades (cid_codigo, cid_ufs_codigo, cid_nome, cid_pai_codigo) VALUES (3, 33, 'Campos', 1) RETURNING cid_key");

            // The expected list leaves out 'Campos', whose only s is lowercase and at its end. It
            // holds the two names that begin with S, in name order.
            Assert.Equal(new[] { "Santos", "Sao Vicente" }, Service.Values(service.Json("api/cidades?nome=S"), "CidNome"));
            Assert.Equal("Santos", service.Json("api/cidades/" + santos).GetProperty("CidNome").GetString());
            // An unmatched name gives an empty array rather than a 404.
            Assert.Equal(0, service.Json("api/cidades?nome=Recife").GetArrayLength());
        }

        [Fact]
        public void EstadosOrderedByUf()
        {
            service.Clear("ufs");
            // Sql is used instead of Insert because no generated key is needed. Rows are inserted
            // as SP, RJ, MG, so the expected MG, RJ, SP order comes from the endpoint.
            service.Sql("INSERT INTO ufs (ufs_codigo, ufs_uf, ufs_nome) VALUES (35, 'SP', 'Sao Paulo'), (33, 'RJ', 'Rio de Janeiro'), (31, 'MG', 'Minas Gerais')");

            Assert.Equal(new[] { "MG", "RJ", "SP" }, Service.Values(service.Json("api/estados"), "UfsUf"));
            // The key in the path is the ufs_codigo value 33 written above, not a generated key.
            Assert.Equal("Rio de Janeiro", service.Json("api/estados/33").GetProperty("UfsNome").GetString());
        }

        [Fact]
        public void EmpresasAllAndByKey()
        {
            service.Clear("empresas");
            Empresa("Loja A");
            var b = Empresa("Loja B");

            Assert.Equal(new[] { "Loja A", "Loja B" }, Service.Values(service.Json("api/empresas"), "EmpNome"));
            Assert.Equal("Loja B", service.Json("api/empresas/" + b).GetProperty("EmpNome").GetString());
            // Only Loja A and Loja B exist after the Clear, so b + 1 is a key with no row and must
            // give 404.
            Assert.Equal(404, (int)service.Get("api/empresas/" + (b + 1)).StatusCode);
        }

        [Fact]
        public void FuncionariosAreActiveWaitersByNickname()
        {
            service.Clear("funcionarios");
            var zeca = service.Insert("INSERT INTO funcionarios (fun_tipoven, fun_nome, fun_apelido, fun_exc) VALUES (1, 'Jose', 'Zeca', 0) RETURNING fun_key");
            service.Insert("INSERT INTO funcionarios (fun_tipoven, fun_nome, fun_apelido, fun_exc) VALUES (1, 'Alberto', 'Beto', 0) RETURNING fun_key");
            service.Insert("INSERT INTO funcionarios (fun_tipoven, fun_nome, fun_apelido, fun_exc) VALUES (1, 'Antigo', 'Aldo', 1) RETURNING fun_key");
            var caixa = service.Insert("INSERT INTO funcionarios (fun_tipoven, fun_nome, fun_apelido, fun_exc) VALUES (0, 'Caixa', 'Cx', 0) RETURNING fun_key");

            // Aldo is left out because fun_exc is 1, and Cx because fun_tipoven is 0. The two that
            // remain are ordered by nickname: Beto before Zeca.
            Assert.Equal(new[] { "Beto", "Zeca" }, Service.Values(service.Json("api/funcionarios"), "FunApelido"));
            Assert.Equal("Jose", service.Json("api/funcionarios/" + zeca).GetProperty("FunNome").GetString());
            // The Caixa row exists, but lookup by key applies the same filter and answers 404.
            Assert.Equal(404, (int)service.Get("api/funcionarios/" + caixa).StatusCode);
        }

        [Fact]
        public void GeraisIsTheSettingsRow()
        {
            // The table is not cleared and the UPDATE has no WHERE, so the test works on whatever
            // settings rows are already present.
            service.Sql("UPDATE gerais SET ger_msgmobile = $1", "Bem-vindo");

            Assert.Equal("Bem-vindo", service.Json("api/gerais").GetProperty("GerMsgMobile").GetString());
        }

        [Fact]
        public void GruposNotExcludedByName()
        {
            service.Clear("grupos1");
            service.Sql("INSERT INTO grupos1 (gru1_nome, gru1_exc) VALUES ('Lanches', 0), ('Antigo', 1), ('Bebidas', 0)");

            // 'Antigo' has gru1_exc 1 and is dropped. The rest come back in name order, although
            // Bebidas was inserted last.
            Assert.Equal(new[] { "Bebidas", "Lanches" }, Service.Values(service.Json("api/grupos"), "GruNome"));
        }

        [Fact]
        public void ImeisFindsTheDevice()
        {
            service.Clear("imei");
            service.Sql("INSERT INTO imei (ime_imei, ime_nome) VALUES ('111', 'Tablet 1'), ('222', 'Tablet 2')");

            // Matches on the exact ime_imei value, and one object is returned rather than an
            // array.
            Assert.Equal("Tablet 2", service.Json("api/imeis?numImei=222").GetProperty("ImeNome").GetString());
            Assert.Equal(404, (int)service.Get("api/imeis?numImei=333").StatusCode);
        }

        [Fact]
        public void ListasPrecosGivesEachPriceOfTheCompany()
        {
            service.Clear("produtos", "listasprecos");
            // Code "2" is inserted twice as two separate product rows: one is priced for company 1
            // and the other for company 2.
            Preco(Produto("1", null, null, "REFRI", "REFRIGERANTE"), 1, 5m);
            Preco(Produto("2", null, null, "AGUA", "AGUA MINERAL"), 1, 3m);
            Preco(Produto("2", null, null, "AGUA", "AGUA MINERAL"), 2, 4m);
            var lista = service.Insert("INSERT INTO listasprecos (lispre_nome) VALUES ('Atacado') RETURNING lispre_key");
            // Both rows reuse the single bound parameter $1. The list prices are tied to products
            // by code, not by key.
            service.Sql("INSERT INTO produtoslistasprecos (prolispre_lispre_key, prolispre_pro_codigo, prolispre_valor) VALUES ($1, '1', 4.5), ($1, '2', 2.5)", lista);

            var rows = service.Json("api/listasprecos?empKey=1");
            // The test sorts both lists itself, so the endpoint's row order is not checked.
            // GetProperty matches names case-sensitively, which is why the two property spellings
            // must be kept exactly as written.
            Assert.Equal(new[] { "1", "2" }, Service.Values(rows, "ProLisPreProCodigo").OrderBy(c => c));
            // 2.5 and 4.5 go in and come back as 2.50 and 4.50. For a JSON number, Values returns
            // its raw text, so these strings show the two-decimal form the API writes.
            Assert.Equal(new[] { "2.50", "4.50" }, Service.Values(rows, "ProLispreValor").OrderBy(c => c));
        }

        [Fact]
        public void MobileAllAndByName()
        {
            service.Clear("mobile");
            service.Sql("INSERT INTO mobile (mob_nome) VALUES ('Tab A'), ('Tab B')");

            Assert.Equal(new[] { "Tab A", "Tab B" }, Service.Values(service.Json("api/mobile"), "MobNome"));
            // %20 encodes the space, so the name searched for is "Tab B". It returns one object,
            // not an array.
            Assert.Equal("Tab B", service.Json("api/mobile?nome=Tab%20B").GetProperty("MobNome").GetString());
            Assert.Equal(404, (int)service.Get("api/mobile?nome=Tab%20C").StatusCode);
        }

        [Fact]
        public void ModoPreparosAllAndDefaultFirst()
        {
            service.Clear("produtosmodopreparo");
            // No column list is given, so each tuple follows the table's column order.
            service.Sql("INSERT INTO produtosmodopreparo VALUES (3, 'Bem passado', 7, 0), (1, 'Ao ponto', 7, 1), (2, 'Gelado', 8, 1)");

            // The full list is in ascending Id order, although the first row inserted has Id 3.
            Assert.Equal(new[] { "1", "2", "3" }, Service.Values(service.Json("api/modopreparos"), "Id"));
            // For 7 in the path only the two rows with 7 in the third column appear. 'Ao ponto',
            // whose last column is 1, comes before 'Bem passado' with 0, though it was inserted
            // after it.
            Assert.Equal(new[] { "Ao ponto", "Bem passado" }, Service.Values(service.Json("api/modopreparos/7"), "Nome"));
        }

        [Fact]
        public void PedidoAndItsItemsByNumber()
        {
            service.Clear("pedidos", "pedidositens");
            var pedido = service.Insert("INSERT INTO pedidos (ped_numero, ped_emp_key) VALUES (10, 1) RETURNING ped_key");
            // Item 'X' belongs to the key $1 + 1, a different order, so it must not appear. A and
            // B are inserted with item numbers 1 and 2 in reverse order.
            service.Sql("INSERT INTO pedidositens (pedite_item, pedite_pro_codigo, pedite_ped_key) VALUES (2, 'B', $1), (1, 'A', $1), (1, 'X', $1 + 1)", pedido);

            // GetInt32 requires PedNumero to be sent as a JSON number.
            Assert.Equal(10, service.Json("api/pedidos/" + pedido).GetProperty("PedNumero").GetInt32());
            // A before B follows the item numbers, not insertion order.
            Assert.Equal(new[] { "A", "B" }, Service.Values(service.Json("api/pedidoitens/" + pedido), "PedIteProCodigo"));
        }

        [Fact]
        public void ProdutoImagensAsBase64()
        {
            service.Clear("produtosimagens");
            // The byte arrays are sent as bytea parameters. Product 6 also has an image, which
            // must not show up for product 5.
            service.Sql("INSERT INTO produtosimagens (proima_pro_key, proima_imagem, proima_datamud) VALUES (5, $1, now()), (5, $2, now()), (6, $2, now())",
                new byte[] { 1, 2, 3 }, new byte[] { 255 });

            // The API returns the bytes as base64: {1, 2, 3} encodes to "AQID" and {255} to
            // "/w==". The images appear in insertion order.
            Assert.Equal(new[] { "AQID", "/w==" }, Service.Values(service.Json("api/produtoimagens/5"), "ProImaImagem"));
        }

        [Fact]
        public void ProdutoLotesOfTheCode()
        {
            service.Clear("produtoslotes");
            service.Sql("INSERT INTO produtoslotes (prolot_pro_codigo, prolot_lote) VALUES ('1001', 'L1'), ('1002', 'L2'), ('1001', 'L3')");

            // Only rows for code '1001' come back; lot L2 of '1002' does not.
            Assert.Equal(new[] { "L1", "L3" }, Service.Values(service.Json("api/produtolotes?proCodigo=1001"), "ProLotLote"));
        }

        [Fact]
        public void ProdutosComposicaoAllAndOfOneProductByName()
        {
            service.Clear("produtoscomposicao");
            service.Sql("INSERT INTO produtoscomposicao (procom_pro_key, procom_nome) VALUES (3, 'Queijo'), (4, 'Gelo'), (3, 'Alface')");

            // Without a filter the rows come in insertion order, Queijo, Gelo, Alface.
            Assert.Equal(new[] { "Queijo", "Gelo", "Alface" }, Service.Values(service.Json("api/produtoscomposicao"), "ProComNome"));
            // Filtered by product 3, the two rows come back sorted by name, so Alface is now
            // first.
            Assert.Equal(new[] { "Alface", "Queijo" }, Service.Values(service.Json("api/produtoscomposicao?idProduto=3"), "ProComNome"));
        }

        [Fact]
        public void ProdutosAllByKeyByCodeAndByGroup()
        {
            service.Clear("produtos");
            Produto("1001", null, 1, "REFRI", "REFRIGERANTE");
            var agua = Produto("1002", null, 1, "AGUA", "AGUA MINERAL");
            Produto("2001", null, 2, "BURGER", "HAMBURGUER");

            // The expected products are sorted by ProNomeEcf, although they were inserted as
            // REFRI, AGUA, BURGER.
            Assert.Equal(new[] { "AGUA", "BURGER", "REFRI" }, Service.Values(service.Json("api/produtos"), "ProNomeEcf"));
            Assert.Equal("1002", service.Json("api/produtos/" + agua).GetProperty("ProCodigo").GetString());
            // Searching by codigo returns a single object carrying the generated key, not an
            // array.
            Assert.Equal(agua, service.Json("api/produtos?codigo=1002").GetProperty("ProKey").GetInt32());
            // Only the two products inserted with group 1 are returned, again in name order.
            Assert.Equal(new[] { "AGUA", "REFRI" }, Service.Values(service.Json("api/produtos?codGrupo=1"), "ProNomeEcf"));
            // An unknown code gives 404, unlike the empty array returned by the list filters.
            Assert.Equal(404, (int)service.Get("api/produtos?codigo=9999").StatusCode);
        }

        [Fact]
        public void ProdutosEmpresaByProductsByGroupAndByProduct()
        {
            service.Clear("produtos", "empresas");
            var a = Empresa("Loja A");
            var b = Empresa("Loja B");
            var refri = Produto("1", null, 1, "REFRI", "REFRIGERANTE");
            var agua = Produto("2", null, 1, "AGUA", "AGUA MINERAL");
            var burger = Produto("3", null, 2, "BURGER", "HAMBURGUER");
            Preco(refri, a, 5m);
            Preco(agua, a, 3m);
            Preco(burger, a, 15m);
            Preco(refri, b, 6m);

            // Repeating idProdutos in the query passes a list of product keys. Loja B's price for
            // refri is left out because idEmpresa is a, and agua because it is not in the list.
            var produtos = service.Json($"api/produtosempresa?idEmpresa={a}&idProdutos={refri}&idProdutos={burger}");
            // The values are sorted as text, so "15.00" comes before "5.00" because '1' sorts
            // before '5'.
            Assert.Equal(new[] { "15.00", "5.00" }, Service.Values(produtos, "ProEmpValor").OrderBy(v => v));

            var grupo = service.Json($"api/produtosempresa?codGrupo=1&idEmpresa={a}");
            // Each element nests the product under "Produto", and only the two group 1 products
            // priced in company a appear.
            Assert.Equal(new[] { "AGUA", "REFRI" }, grupo.EnumerateArray().Select(p => p.GetProperty("Produto").GetProperty("ProNomeEcf").GetString()).OrderBy(n => n));

            var empresas = service.Json($"api/produtosempresa?idProduto={refri}");
            // refri has a price in both companies, so both appear, nested under "Empresa", and in
            // this exact order.
            Assert.Equal(new[] { "Loja A", "Loja B" }, empresas.EnumerateArray().Select(p => p.GetProperty("Empresa").GetProperty("EmpNome").GetString()));
        }

        [Fact]
        public void ProdutosExtrasByExtraKey()
        {
            service.Clear("produtosextra");
            service.Sql("INSERT INTO produtosextra (proext_pro_key, proext_proext_key) VALUES (3, 9), (3, 4), (5, 1)");

            // Product 3's rows are inserted as 9 then 4 but come back as 4 then 9, and product 5's
            // row is excluded.
            Assert.Equal(new[] { "4", "9" }, Service.Values(service.Json("api/produtosextras?proKey=3"), "ProExtProExtKey"));
        }

        [Fact]
        public void ProdutosOpcoesAllAndOfOneProduct()
        {
            service.Clear("produtosopcoes1", "produtosopcoes2");
            // Positional inserts: the number in the path is matched against each row's second
            // column, so /4 picks 'Com gelo' and /3 picks 'Pao integral'.
            service.Sql("INSERT INTO produtosopcoes1 VALUES (1, 3, 'Sem cebola'), (2, 4, 'Com gelo')");
            service.Sql("INSERT INTO produtosopcoes2 VALUES (1, 3, 'Pao integral'), (2, 4, 'Com gas')");

            Assert.Equal(2, service.Json("api/produtosopcoes1").GetArrayLength());
            Assert.Equal(new[] { "Com gelo" }, Service.Values(service.Json("api/produtosopcoes1/4"), "ProOpc1Nome"));
            Assert.Equal(2, service.Json("api/produtosopcoes2").GetArrayLength());
            Assert.Equal(new[] { "Pao integral" }, Service.Values(service.Json("api/produtosopcoes2/3"), "ProOpc2Nome"));
        }

        [Fact]
        public void ProdutosSaboresWithTheirSabor()
        {
            service.Clear("sabores");
            var morango = service.Insert("INSERT INTO sabores (sab_nome, sab_exc) VALUES ('Morango', 0) RETURNING sab_key");
            var uva = service.Insert("INSERT INTO sabores (sab_nome, sab_exc) VALUES ('Uva', 0) RETURNING sab_key");
            // Uva is linked to product 3 only for company 2, and to product 4 for company 1, so
            // company 1 with product 3 leaves only Morango.
            service.Sql("INSERT INTO produtossabores (prosab_pro_key, prosab_sab_key, prosab_emp_key) VALUES (3, $1, 1), (3, $2, 2), (4, $2, 1)", morango, uva);

            var sabores = service.Json("api/produtossabores?idEmpresa=1&idProduto=3");
            // Each row nests its flavour under "Sabor", filled from the sabores row of that key.
            Assert.Equal(new[] { "Morango" }, sabores.EnumerateArray().Select(s => s.GetProperty("Sabor").GetProperty("SabNome").GetString()));
        }

        [Fact]
        public void SaboresNotExcludedByName()
        {
            service.Clear("sabores");
            service.Sql("INSERT INTO sabores (sab_nome, sab_exc) VALUES ('Uva', 0), ('Velho', 1), ('Morango', 0)");

            // 'Velho' has sab_exc 1 and is dropped, and the rest come back sorted by name.
            Assert.Equal(new[] { "Morango", "Uva" }, Service.Values(service.Json("api/sabores"), "SabNome"));
        }

        [Fact]
        public void ViewProdutosColetagemByCodeEanReducedAndName()
        {
            service.Clear("produtos", "produtosimagens", "grupos1");
            // refri has the reduced code "0012" and agua has "13". Code, EAN and reduced code are
            // all searched below.
            var refri = Produto("1001", "0012", null, "REFRI", "Refrigerante Cola", "7891000100103");
            var agua = Produto("1002", "13", null, "AGUA", "Agua Mineral", "7891000100110");
            Preco(refri, 1, 5m);
            Preco(agua, 1, 3m);
            Preco(agua, 2, 4m);
            service.Sql("INSERT INTO produtosimagens (proima_pro_key, proima_imagem, proima_datamud) VALUES ($1, $2, now())", refri, new byte[] { 1, 2, 3 });

            var byCode = service.Json("api/viewprodutoscoletagem?idEmpresa=1&codigo=1001&geralProduto=1");
            Assert.Equal(refri, byCode.GetProperty("ProdutoId").GetInt32());
            // The image bytes {1, 2, 3} are returned as the base64 text "AQID".
            Assert.Equal("AQID", byCode.GetProperty("ProdutoImagem").GetString());
            // The codigo here is agua's EAN, and the lookup finds it as well.
            Assert.Equal(agua, service.Json("api/viewprodutoscoletagem?idEmpresa=1&codigo=7891000100110&geralProduto=1").GetProperty("ProdutoId").GetInt32());
            // The codigo "0012" matches refri's reduced code exactly.
            Assert.Equal(refri, service.Json("api/viewprodutoscoletagem?idEmpresa=1&codigo=0012&geralProduto=1").GetProperty("ProdutoId").GetInt32());
            // "00013" still finds agua, whose reduced code is "13", so leading zeros do not block
            // the match. Company 2 gives agua's price of 4, returned as the number text "4.00".
            Assert.Equal("4.00", service.Json("api/viewprodutoscoletagem?idEmpresa=2&codigo=00013&geralProduto=1").GetProperty("ProdutoValor").ToString());
            // A code that matches no code, EAN or reduced code gives 404.
            Assert.Equal(404, (int)service.Get("api/viewprodutoscoletagem?idEmpresa=1&codigo=555&geralProduto=1").StatusCode);

            // After this update only uppercase names exist, so the lowercase search "mine" must
            // still find AGUA MINERAL for the name match to pass.
            service.Sql("UPDATE produtos SET pro_nome = upper(pro_nome)");
            Assert.Equal(new[] { "AGUA MINERAL" }, Service.Values(service.Json("api/viewprodutoscoletagem?nomeProduto=mine&idEmpresa=1"), "ProdutoNome"));
        }
    }
}
