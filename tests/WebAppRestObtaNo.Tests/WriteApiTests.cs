/*
 * These tests drive the write endpoints of the REST service end to end. Each test empties the
 * tables it uses through the shared Service fixture and seeds rows with raw SQL where it needs
 * them. It then sends HTTP requests and checks the status codes together with what reached the
 * database or what the read endpoints return. Two tests change the gerais settings table and put
 * it back in finally blocks, so tests that run later still find a settings row with the flag at
 * zero.
 */
using System;
using System.Linq;
using System.Net.Http;
using Xunit;

namespace WebAppRestObtaNo.Tests
{
    /// <summary>
    /// xUnit runs classes in one collection one after another and gives them the same fixture,
    /// which these tests need because they change shared tables.
    /// </summary>
    [Collection("Service")]
    public class WriteApiTests
    {
        readonly Service service;

        public WriteApiTests(Service service)
        {
            this.service = service;
        }

        [Fact]
        public void PostMobileStoresItWithItsChangeTime()
        {
            service.Clear("mobile");
            // The one-minute margin lets the check pass even if the database clock runs slightly
            // behind this machine's clock.
            var before = DateTime.Now.AddMinutes(-1);

            // The body carries no change time, so a later value in mob_datamud shows that the
            // server set it.
            var response = service.Send(HttpMethod.Post, "api/mobile", new { MobNome = "Tab C", MobLiberado = 1 });

            Assert.Equal(201, (int)response.StatusCode);
            // The key comes from the response body, and the Location header must end with that
            // same key.
            var key = Service.Body(response).GetProperty("MobKey").GetInt32();
            Assert.EndsWith("/api/mobile/" + key, response.Headers.Location.ToString());
            Assert.Equal("Tab C", service.Sql("SELECT mob_nome FROM mobile WHERE mob_key = $1", key));
            Assert.True((DateTime)service.Sql("SELECT mob_datamud FROM mobile WHERE mob_key = $1", key) > before);
        }

        [Fact]
        public void ProdutosVendaRapidaListPostAndPut()
        {
            service.Clear("produtos", "empresas");
            var empresa = service.Insert("INSERT INTO empresas (emp_nome) VALUES ('Loja A') RETURNING emp_key");
            var refri = service.Insert("INSERT INTO produtos (pro_codigo, pro_categoria, pro_gru1_codigo, pro_nomeecf, pro_cozinha, pro_cozinha2, pro_cozinha3, pro_copa, pro_nome, pro_un) "
                + "VALUES ('1', 0, 5, 'REFRI', 0, 0, 0, 0, 'REFRIGERANTE', 'UN') RETURNING pro_key");
            // The image is sent as Base64 text, and the row must hold the raw bytes 1, 2, 3. The
            // anonymous object is reused below with `with` so the PUT bodies differ only in the
            // changed fields.
            var button = new { ProVenRapKey = 0, ProVenRapProKey = refri, ProVenRapEmpKey = empresa, ProVenRapNome = "Refri", ProVenRapImagem = "AQID" };

            var posted = service.Send(HttpMethod.Post, "api/produtosvendarapida", button);
            Assert.Equal(201, (int)posted.StatusCode);
            var key = Service.Body(posted).GetProperty("ProVenRapKey").GetInt32();
            Assert.Equal(new byte[] { 1, 2, 3 }, service.Sql("SELECT provenrap_imagem FROM produtosvendarapida WHERE provenrap_key = $1", key));

            // The body key has to match the key in the route. A mismatch is checked at the end of
            // this test.
            var put = service.Send(HttpMethod.Put, "api/produtosvendarapida/" + key, button with { ProVenRapKey = key, ProVenRapNome = "Cola", ProVenRapImagem = "/w==" });
            Assert.Equal(204, (int)put.StatusCode);
            // Group code 5 matches pro_gru1_codigo of the seeded product, and idEmpresa matches
            // the seeded company, so exactly one button must come back. It includes its product
            // and company objects.
            var list = service.Json($"api/produtosvendarapida?codGrupo=5&idEmpresa={empresa}");
            var only = Assert.Single(list.EnumerateArray());
            Assert.Equal("Cola", only.GetProperty("ProVenRapNome").GetString());
            Assert.Equal("/w==", only.GetProperty("ProVenRapImagem").GetString());
            Assert.Equal("REFRI", only.GetProperty("Produto").GetProperty("ProNomeEcf").GetString());
            Assert.Equal("Loja A", only.GetProperty("Empresa").GetProperty("EmpNome").GetString());

            // The route key is one past the body key, and that mismatch gives 400 rather than an
            // update.
            Assert.Equal(400, (int)service.Send(HttpMethod.Put, "api/produtosvendarapida/" + (key + 1), button with { ProVenRapKey = key }).StatusCode);
        }

        [Fact]
        public void ColetagensCreateListUpdateAndDelete()
        {
            service.Clear("coletagens");
            var first = service.Send(HttpMethod.Post, "api/coletagens", new { ColDataAbe = "2026-01-01T10:00:00", ColEmpKey = 1 });
            Assert.Equal(201, (int)first.StatusCode);
            var key = Service.Body(first).GetProperty("ColKey").GetInt32();
            service.Send(HttpMethod.Post, "api/coletagens", new { ColDataAbe = "2026-02-01T10:00:00", ColEmpKey = 1 });

            // The list comes back newest first by opening date: February before January.
            Assert.Equal(new[] { "2026-02-01T10:00:00", "2026-01-01T10:00:00" }, Service.Values(service.Json("api/coletagens"), "ColDataAbe"));

            var put = service.Send(HttpMethod.Put, "api/coletagens/" + key, new { ColKey = key, ColDataAbe = "2026-01-01T10:00:00", ColDataFec = "2026-01-02T18:00:00", ColEmpKey = 2 });
            Assert.Equal(204, (int)put.StatusCode);
            Assert.Equal(2, service.Json("api/coletagens/" + key).GetProperty("ColEmpKey").GetInt32());
            // Here the route and body keys agree but no row exists, so the result is 404 instead
            // of the 400 given for a key mismatch.
            Assert.Equal(404, (int)service.Send(HttpMethod.Put, "api/coletagens/" + (key + 9), new { ColKey = key + 9, ColEmpKey = 2 }).StatusCode);

            // The delete answers with the removed record. Deleting the same key a second time
            // gives 404.
            var deleted = service.Send(HttpMethod.Delete, "api/coletagens/" + key, null);
            Assert.Equal(key, Service.Body(deleted).GetProperty("ColKey").GetInt32());
            Assert.Equal(404, (int)service.Get("api/coletagens/" + key).StatusCode);
            Assert.Equal(404, (int)service.Send(HttpMethod.Delete, "api/coletagens/" + key, null).StatusCode);
        }

        [Fact]
        public void ColetagemItensPostListUpdateAndDelete()
        {
            service.Clear("coletagensitens");
            // Two items belong to collection 7 and one belongs to 8, so filtering by 7 must leave
            // out 1003.
            var items = new[]
            {
                new { ColIteColKey = 7, ColIteProCodigo = "1001", ColIteQtd = 2.5m, ColIteQtdEstoque = 10m },
                new { ColIteColKey = 7, ColIteProCodigo = "1002", ColIteQtd = 1m, ColIteQtdEstoque = 3m },
                new { ColIteColKey = 8, ColIteProCodigo = "1003", ColIteQtd = 1m, ColIteQtdEstoque = 3m },
            };
            // The whole array is posted in one request, and the answer is 204, not 201 with a
            // body.
            Assert.Equal(204, (int)service.Send(HttpMethod.Post, "api/coletagemitens", items).StatusCode);

            var session = service.Json("api/coletagemitens?idColetagem=7");
            Assert.Equal(new[] { "1001", "1002" }, Service.Values(session, "ColIteProCodigo"));
            // Index 1 is item 1002, given the order asserted just above.
            var key = session[1].GetProperty("ColIteKey").GetInt32();

            var changed = new { ColIteKey = key, ColIteColKey = 7, ColIteProCodigo = "1002", ColIteQtd = 4m, ColIteQtdEstoque = 3m };
            Assert.Equal(204, (int)service.Send(HttpMethod.Put, "api/coletagemitens/" + key, changed).StatusCode);
            Assert.Equal(4m, service.Json("api/coletagemitens/" + key).GetProperty("ColIteQtd").GetDecimal());
            // The body still says `key`, so a route of key + 1 is a mismatch and gives 400.
            Assert.Equal(400, (int)service.Send(HttpMethod.Put, "api/coletagemitens/" + (key + 1), changed).StatusCode);

            var deleted = service.Send(HttpMethod.Delete, "api/coletagemitens/" + key, null);
            Assert.Equal("1002", Service.Body(deleted).GetProperty("ColIteProCodigo").GetString());
            Assert.Equal(new[] { "1001" }, Service.Values(service.Json("api/coletagemitens?idColetagem=7"), "ColIteProCodigo"));
        }

        [Fact]
        public void ComandasOpenTabsWithTheirWaiterWhenAsked()
        {
            service.Clear("comandas", "funcionarios");
            var zeca = service.Insert("INSERT INTO funcionarios (fun_tipoven, fun_nome, fun_apelido, fun_exc) VALUES (1, 'Jose', 'Zeca', 0) RETURNING fun_key");
            // Three open tabs get a waiter. Table 4 below is closed because it has a close date.
            service.Sql("INSERT INTO comandas (com_mesa, com_emp_key, com_fun_key) VALUES (5, 1, $1), (3, 1, $1), (90001, 1, $1)", zeca);
            service.Sql("INSERT INTO comandas (com_mesa, com_emp_key, com_datafec) VALUES (4, 1, now())");
            try
            {
                // With this flag at zero the list carries Funcionario as JSON null. The finally
                // block sets the flag back to zero whatever the asserts do.
                service.Sql("UPDATE gerais SET ger_solicitargarcommesa = 0");
                var tabs = service.Json("api/comandas");
                // Only tables 3 and 5 come back, ordered by table number. The closed tab 4 and
                // table 90001 are left out.
                Assert.Equal(new[] { "3", "5" }, Service.Values(tabs, "ComMesa"));
                Assert.All(tabs.EnumerateArray(), t => Assert.Equal("null", t.GetProperty("Funcionario").GetRawText()));

                // With the flag at one, each tab carries its waiter, and so does the lookup of a
                // single tab by table number.
                service.Sql("UPDATE gerais SET ger_solicitargarcommesa = 1");
                tabs = service.Json("api/comandas");
                Assert.Equal(new[] { "Zeca", "Zeca" }, tabs.EnumerateArray().Select(t => t.GetProperty("Funcionario").GetProperty("FunApelido").GetString()));
                Assert.Equal("Zeca", service.Json("api/comandas?numMesa=5").GetProperty("Funcionario").GetProperty("FunApelido").GetString());
            }
            finally
            {
                service.Sql("UPDATE gerais SET ger_solicitargarcommesa = 0");
            }
            // Looking up the closed tab gives a JSON null body, not an error status.
            Assert.Equal("null", service.Json("api/comandas?numMesa=4").GetRawText());
        }

        [Fact]
        public void PostComandaOpensATabOnceForATable()
        {
            service.Clear("comandas");
            // Table 5 already has an open tab, so posting it again must not create a second one.
            var open = service.Insert("INSERT INTO comandas (com_mesa, com_emp_key) VALUES (5, 1) RETURNING com_key");

            var opened = service.Send(HttpMethod.Post, "api/comandas", new { ComMesa = 7, ComEmpKey = 1 });
            Assert.Equal(201, (int)opened.StatusCode);
            var key = Service.Body(opened).GetProperty("ComKey").GetInt32();
            Assert.Equal(key, service.Json("api/comandas?numMesa=7").GetProperty("ComKey").GetInt32());

            // For a table with an open tab, the POST answers with the existing tab's key.
            var again = service.Send(HttpMethod.Post, "api/comandas", new { ComMesa = 5, ComEmpKey = 1 });
            Assert.Equal(open, Service.Body(again).GetProperty("ComKey").GetInt32());

            // Without the settings row the lookup of the open tab fails: no second tab is opened.
            service.Sql("DELETE FROM gerais");
            try
            {
                Assert.Equal(500, (int)service.Send(HttpMethod.Post, "api/comandas", new { ComMesa = 5, ComEmpKey = 1 }).StatusCode);
            }
            finally
            {
                // This puts back a settings row with every flag zero, so later tests can look up
                // tabs again.
                service.Sql("INSERT INTO gerais (ger_rest_mesas, ger_pedirobscomandasitens, ger_solicitargarcommesa, ger_descontomaximo, "
                    + "ger_conferirestoque, ger_exigirclientepedidos, ger_modofilial) VALUES (0, 0, 0, 0, 0, 0, 0)");
            }
            // Exactly one tab remains at table 5. Neither the repeated POST nor the failed POST
            // added a row.
            Assert.Equal(1L, service.Sql("SELECT count(*) FROM comandas WHERE com_mesa = 5"));
        }
    }
}
