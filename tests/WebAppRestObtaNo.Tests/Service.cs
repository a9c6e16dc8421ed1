/*
 * Gives the tests an HTTP client pointed at the local host and a direct PostgreSQL connection for
 * seeding rows. The host is probed once when the fixture is built and started by script only if
 * the probe fails. Json fails a test on any status other than 200 and parses the body, and Values
 * flattens one property of a JSON array to text.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Text.Json;
using Npgsql;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WebAppRestObtaNo.Tests
{
    /// <summary>
    /// The service as host/start.sh serves it, started once for all tests (and stopped after them)
    /// unless it already answers; and the database it reads, for the rows the tests bring.
    /// </summary>
    public sealed class Service : IDisposable
    {
        public const string Address = "http://127.0.0.1:8080/";
        const string Database = "Host=localhost;Database=obtano;Username=obtano;Password=obtano";

        /// <summary>
        /// Climbs five folders up from the build output to the folder where the host scripts'
        /// relative paths begin.
        /// </summary>
        static readonly string Top = Path.GetFullPath(Path.Combine(AppContext.BaseDirectory, "../../../../.."));
        /// <summary>
        /// Set only when the constructor ran start.sh, so Dispose stops only a host this fixture
        /// started itself.
        /// </summary>
        readonly bool started;

        public HttpClient Http { get; } = new HttpClient { BaseAddress = new Uri(Address) };

        public Service()
        {
            try
            {
                // Any exception, whether a refused connection or a non-success status, falls
                // through to starting the host.
                Http.GetAsync("api/start").Result.EnsureSuccessStatusCode();
            }
            catch (Exception)
            {
                Run("host/start.sh");
                started = true;
            }
        }

        public void Dispose()
        {
            if (started)
                Run("host/stop.sh");
        }

        static void Run(string script)
        {
            using var process = Process.Start(new ProcessStartInfo("bash", script) { WorkingDirectory = Top });
            process.WaitForExit();
            // A script exiting with a nonzero code fails the fixture, and with it every test in
            // the collection.
            Assert.Equal(0, process.ExitCode);
        }

        /// <summary>Runs SQL with $1, $2... bound to the values; returns the first value it reads.</summary>
        public object Sql(string sql, params object[] values)
        {
            using var connection = new NpgsqlConnection(Database);
            connection.Open();
            using var command = new NpgsqlCommand(sql, connection);
            foreach (var value in values)
                command.Parameters.Add(new NpgsqlParameter { Value = value ?? DBNull.Value });
            // ExecuteScalar returns the first column of the first row. Insert casts this to int,
            // so its SQL must end in RETURNING an integer key.
            return command.ExecuteScalar();
        }

        public int Insert(string sql, params object[] values)
        {
            return (int)Sql(sql, values);
        }

        public void Clear(params string[] tables)
        {
            // RESTART IDENTITY resets the sequences owned by the tables' columns. CASCADE also
            // truncates tables that reference them by foreign key.
            Sql("TRUNCATE " + string.Join(", ", tables) + " RESTART IDENTITY CASCADE");
        }

        public HttpResponseMessage Get(string path)
        {
            return Http.GetAsync(path).Result;
        }

        public JsonElement Json(string path)
        {
            var response = Get(path);
            Assert.Equal(200, (int)response.StatusCode);
            return Body(response);
        }

        public HttpResponseMessage Send(HttpMethod method, string path, object body)
        {
            var request = new HttpRequestMessage(method, path)
            {
                Content = new StringContent(JsonSerializer.Serialize(body), Encoding.UTF8, "application/json")
            };
            return Http.SendAsync(request).Result;
        }

        public static JsonElement Body(HttpResponseMessage response)
        {
            return JsonDocument.Parse(response.Content.ReadAsStringAsync().Result).RootElement;
        }

        public static string[] Values(JsonElement array, string property)
        {
            // ToString gives a string property without quotes and a number as its raw JSON text,
            // so numbers are compared as strings such as "4.50".
            return array.EnumerateArray().Select(e => e.GetProperty(property).ToString()).ToArray();
        }
    }

    [CollectionDefinition("Service")]
    public class ServiceCollection : ICollectionFixture<Service>
    {
    }
}
