// Stand-in written for this project: an Entity Framework 6 provider for PostgreSQL over Npgsql,
// because no EF6 provider for PostgreSQL is served here. Only the members that EF calls for this
// service: the manifest, and a command built from each command tree, run through Npgsql.
using System.Data.Common;
using System.Data.Entity.Core.Common;
using System.Data.Entity.Core.Common.CommandTrees;
using Npgsql;

namespace PgEf6
{
    public sealed class PgProviderServices : DbProviderServices
    {
        public static readonly PgProviderServices Instance = new PgProviderServices();

        protected override DbCommandDefinition CreateDbCommandDefinition(DbProviderManifest providerManifest, DbCommandTree commandTree)
        {
            var command = new NpgsqlCommand();
            command.CommandText = new PgSqlGenerator(command, providerManifest).Generate(commandTree);
            return CreateCommandDefinition(command);
        }

        protected override string GetDbProviderManifestToken(DbConnection connection)
        {
            return PgProviderManifest.Token;
        }

        protected override DbProviderManifest GetDbProviderManifest(string manifestToken)
        {
            return new PgProviderManifest();
        }
    }
}
