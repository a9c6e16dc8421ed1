// Stand-in written for this project: the SQL generation of the EF6 PostgreSQL provider (see
// PgProviderServices.cs). It turns the command trees that EF hands over into PostgreSQL text;
// every value goes to the command as a parameter.
//
// Each relational node becomes a FROM item whose columns are known by their property path
// ("x" or, below a join, "left.x"); a variable bound to that item resolves paths to columns.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Entity.Core.Common;
using System.Data.Entity.Core.Common.CommandTrees;
using System.Data.Entity.Core.Metadata.Edm;
using System.Linq;
using Npgsql;

namespace PgEf6
{
    internal sealed class PgSqlGenerator : DbExpressionVisitor<string>
    {
        sealed class Source
        {
            public string Sql;
            public List<KeyValuePair<string, string>> Columns = new List<KeyValuePair<string, string>>();
        }

        sealed class Scope
        {
            public string Alias;
            public Source Source;
        }

        readonly NpgsqlCommand command;
        readonly DbProviderManifest manifest;
        readonly Dictionary<string, Scope> scopes = new Dictionary<string, Scope>();
        int names;

        public PgSqlGenerator(NpgsqlCommand command, DbProviderManifest manifest)
        {
            this.command = command;
            this.manifest = manifest;
        }

        public string Generate(DbCommandTree tree)
        {
            foreach (var parameter in tree.Parameters)
            {
                command.Parameters.Add(new NpgsqlParameter(parameter.Key, DbTypeOf(parameter.Value)));
            }

            var query = tree as DbQueryCommandTree;
            if (query != null)
            {
                var project = query.Query as DbProjectExpression;
                if (project != null)
                    return ProjectSql(project, null);
                var top = Relation(query.Query);
                var alias = NewName("T");
                return "SELECT " + string.Join(", ", top.Columns.Select(c => Quote(alias) + "." + Quote(c.Value)))
                    + " FROM " + top.Sql + " AS " + Quote(alias);
            }

            var insert = tree as DbInsertCommandTree;
            if (insert != null)
            {
                var table = Bind(insert.Target);
                return "INSERT INTO " + table.Source.Sql + " (" + string.Join(", ", insert.SetClauses.Cast<DbSetClause>().Select(s => Quote(((DbPropertyExpression)s.Property).Property.Name)))
                    + ") VALUES (" + string.Join(", ", insert.SetClauses.Cast<DbSetClause>().Select(s => s.Value.Accept(this))) + ")"
                    + Returning(insert.Returning);
            }

            var update = tree as DbUpdateCommandTree;
            if (update != null)
            {
                var table = Bind(update.Target);
                return "UPDATE " + table.Source.Sql + " AS " + Quote(table.Alias)
                    + " SET " + string.Join(", ", update.SetClauses.Cast<DbSetClause>().Select(s => Quote(((DbPropertyExpression)s.Property).Property.Name) + " = " + s.Value.Accept(this)))
                    + " WHERE " + update.Predicate.Accept(this) + Returning(update.Returning);
            }

            var delete = tree as DbDeleteCommandTree;
            if (delete != null)
            {
                var table = Bind(delete.Target);
                return "DELETE FROM " + table.Source.Sql + " AS " + Quote(table.Alias) + " WHERE " + delete.Predicate.Accept(this);
            }

            // Function command trees throw here; a complete EF6 provider turns
            // DbFunctionCommandTree into a function call.
            throw new NotSupportedException(tree.GetType().Name);
        }

        string Returning(DbExpression returning)
        {
            var row = returning as DbNewInstanceExpression;
            if (row == null)
                return "";
            var properties = ((RowType)row.ResultType.EdmType).Properties;
            return " RETURNING " + string.Join(", ", row.Arguments.Select((a, i) => Quote(((DbPropertyExpression)a).Property.Name) + " AS " + Quote(properties[i].Name)));
        }

        // ---- relational nodes ----

        Scope Bind(DbExpressionBinding binding)
        {
            return Bind(binding.VariableName, Relation(binding.Expression));
        }

        Scope Bind(string variable, Source source)
        {
            var scope = new Scope { Alias = NewName(variable), Source = source };
            scopes[variable] = scope;
            return scope;
        }

        static Source Same(Scope scope, string sql)
        {
            return new Source { Sql = "(" + sql + ")", Columns = scope.Source.Columns };
        }

        string From(Scope scope)
        {
            return " FROM " + scope.Source.Sql + " AS " + Quote(scope.Alias);
        }

        Source Relation(DbExpression e)
        {
            var scan = e as DbScanExpression;
            if (scan != null)
            {
                var set = scan.Target;
                var source = new Source { Sql = Quote(set.Schema ?? set.EntityContainer.Name) + "." + Quote(set.Table ?? set.Name) };
                foreach (var p in set.ElementType.Members.OfType<EdmProperty>())
                    source.Columns.Add(new KeyValuePair<string, string>(p.Name, p.Name));
                return source;
            }

            var filter = e as DbFilterExpression;
            if (filter != null)
            {
                var input = Bind(filter.Input);
                return Same(input, "SELECT *" + From(input) + " WHERE " + filter.Predicate.Accept(this));
            }

            var project = e as DbProjectExpression;
            if (project != null)
            {
                var source = new Source();
                source.Sql = "(" + ProjectSql(project, source) + ")";
                return source;
            }

            var limit = e as DbLimitExpression;
            if (limit != null)
            {
                var scope = Bind(NewName("L"), Relation(limit.Argument));
                return Same(scope, "SELECT *" + From(scope) + " LIMIT " + limit.Limit.Accept(this));
            }

            var join = e as DbJoinExpression;
            if (join != null)
            {
                var left = Bind(join.Left);
                var right = Bind(join.Right);
                // Every join that isn't inner, full outer included, is written as LEFT OUTER JOIN
                // here; a complete provider writes FULL OUTER JOIN for the latter.
                var kind = join.ExpressionKind == DbExpressionKind.InnerJoin ? " INNER JOIN " : " LEFT OUTER JOIN ";
                return Joined(new[] { join.Left.VariableName, join.Right.VariableName },
                    left.Source.Sql + " AS " + Quote(left.Alias) + kind + right.Source.Sql + " AS " + Quote(right.Alias) + " ON " + join.JoinCondition.Accept(this));
            }

            var group = e as DbGroupByExpression;
            if (group != null)
            {
                var input = Bind(group.Input.VariableName, Relation(group.Input.Expression));
                scopes[group.Input.GroupVariableName] = input;
                var properties = ((RowType)((CollectionType)group.ResultType.EdmType).TypeUsage.EdmType).Properties;
                var source = new Source();
                var select = new List<string>();
                var keys = group.Keys.Select(k => k.Accept(this)).ToList();
                for (int i = 0; i < properties.Count; i++)
                {
                    var sql = i < keys.Count ? keys[i] : Aggregate(group.Aggregates[i - keys.Count]);
                    select.Add(sql + " AS " + Quote(properties[i].Name));
                    source.Columns.Add(new KeyValuePair<string, string>(properties[i].Name, properties[i].Name));
                }
                source.Sql = "(SELECT " + string.Join(", ", select) + From(input)
                    + (keys.Count > 0 ? " GROUP BY " + string.Join(", ", keys) : "") + ")";
                return source;
            }

            // Only scan, filter, project, limit, join and group-by are handled; skip, distinct,
            // sort, set operations, cross join and apply throw here, while a complete provider
            // translates them.
            throw new NotSupportedException(e.ExpressionKind.ToString());
        }

        // The columns of a join are those of its inputs, renamed so that they stay apart.
        Source Joined(string[] variables, string from)
        {
            var source = new Source();
            var select = new List<string>();
            foreach (var variable in variables)
            {
                var scope = scopes[variable];
                foreach (var column in scope.Source.Columns)
                {
                    var name = NewName("C");
                    select.Add(Quote(scope.Alias) + "." + Quote(column.Value) + " AS " + Quote(name));
                    source.Columns.Add(new KeyValuePair<string, string>(variable + "." + column.Key, name));
                }
            }
            source.Sql = "(SELECT " + string.Join(", ", select) + " FROM " + from + ")";
            return source;
        }

        string ProjectSql(DbProjectExpression project, Source output)
        {
            Scope input;
            string orderBy = "";
            // A sort is read only directly under a projection; as the argument of a limit it
            // reaches Relation and throws, whereas a complete provider emits ORDER BY there too.
            var sort = project.Input.Expression as DbSortExpression;
            if (sort != null)
            {
                input = Bind(sort.Input);
                scopes[project.Input.VariableName] = input;
                orderBy = OrderBy(sort.SortOrder);
            }
            else
            {
                input = Bind(project.Input);
            }

            // EF hands over flat rows of columns.
            var row = (DbNewInstanceExpression)project.Projection;
            var properties = ((RowType)row.ResultType.EdmType).Properties;
            var select = new List<string>();
            for (int i = 0; i < row.Arguments.Count; i++)
            {
                select.Add(row.Arguments[i].Accept(this) + " AS " + Quote(properties[i].Name));
                if (output != null)
                    output.Columns.Add(new KeyValuePair<string, string>(properties[i].Name, properties[i].Name));
            }
            return "SELECT " + string.Join(", ", select) + From(input) + orderBy;
        }

        string OrderBy(IList<DbSortClause> clauses)
        {
            return " ORDER BY " + string.Join(", ", clauses.Select(c => c.Expression.Accept(this) + (c.Ascending ? " ASC" : " DESC")));
        }

        string Aggregate(DbAggregate aggregate)
        {
            var function = aggregate as DbFunctionAggregate;
            if (function == null)
                throw new NotSupportedException(aggregate.GetType().Name);
            // Only Count becomes SQL; Sum, Max, Min, Average and the rest throw here, while a
            // complete provider emits them.
            if (function.Function.Name != "Count")
                throw new NotSupportedException(function.Function.Name);
            // EF reads a Count as int4; PostgreSQL's count gives int8.
            return "CAST(COUNT(" + string.Join(", ", function.Arguments.Select(a => a.Accept(this))) + ") AS int4)";
        }

        // ---- scalar nodes ----

        // Finds the scope and the path below it that a chain of properties over a variable names.
        Scope Resolve(DbExpression e, out string path)
        {
            var properties = new List<string>();
            while (e is DbPropertyExpression)
            {
                var property = (DbPropertyExpression)e;
                properties.Insert(0, property.Property.Name);
                e = property.Instance;
            }
            var variable = e as DbVariableReferenceExpression;
            if (variable == null)
                throw new NotSupportedException(e.ExpressionKind.ToString());
            path = string.Join(".", properties);
            return scopes[variable.VariableName];
        }

        public override string Visit(DbPropertyExpression expression)
        {
            string path;
            var scope = Resolve(expression, out path);
            var column = scope.Source.Columns.First(c => c.Key == path);
            return Quote(scope.Alias) + "." + Quote(column.Value);
        }

        public override string Visit(DbConstantExpression expression)
        {
            var name = "k" + command.Parameters.Count;
            command.Parameters.Add(new NpgsqlParameter(name, DbTypeOf(expression.ResultType)) { Value = expression.Value });
            return "@" + name;
        }

        public override string Visit(DbParameterReferenceExpression expression)
        {
            return "@" + expression.ParameterName;
        }

        public override string Visit(DbNullExpression expression)
        {
            return "NULL";
        }

        public override string Visit(DbComparisonExpression expression)
        {
            string op;
            switch (expression.ExpressionKind)
            {
                case DbExpressionKind.Equals: op = " = "; break;
                case DbExpressionKind.NotEquals: op = " <> "; break;
                case DbExpressionKind.LessThan: op = " < "; break;
                case DbExpressionKind.LessThanOrEquals: op = " <= "; break;
                case DbExpressionKind.GreaterThan: op = " > "; break;
                default: op = " >= "; break;
            }
            return "(" + expression.Left.Accept(this) + op + expression.Right.Accept(this) + ")";
        }

        public override string Visit(DbAndExpression expression)
        {
            return "(" + expression.Left.Accept(this) + " AND " + expression.Right.Accept(this) + ")";
        }

        public override string Visit(DbOrExpression expression)
        {
            return "(" + expression.Left.Accept(this) + " OR " + expression.Right.Accept(this) + ")";
        }

        public override string Visit(DbNotExpression expression)
        {
            return "(NOT " + expression.Argument.Accept(this) + ")";
        }

        public override string Visit(DbIsNullExpression expression)
        {
            return "(" + expression.Argument.Accept(this) + " IS NULL)";
        }

        public override string Visit(DbInExpression expression)
        {
            if (expression.List.Count == 0)
                return "FALSE";
            return "(" + expression.Item.Accept(this) + " IN (" + string.Join(", ", expression.List.Select(i => i.Accept(this))) + "))";
        }

        public override string Visit(DbCastExpression expression)
        {
            return "CAST(" + expression.Argument.Accept(this) + " AS " + manifest.GetStoreType(expression.ResultType).EdmType.Name + ")";
        }

        public override string Visit(DbFunctionExpression expression)
        {
            var args = expression.Arguments.Select(a => a.Accept(this)).ToList();
            if (expression.Function.NamespaceName != "Edm")
                return expression.Function.Name + "(" + string.Join(", ", args) + ")";
            // Of the canonical Edm functions only IndexOf and ToUpper are translated; ToLower,
            // Trim, Substring, Length, date parts and the rest throw, unlike a complete provider.
            switch (expression.Function.Name)
            {
                case "IndexOf": return "strpos(" + args[1] + ", " + args[0] + ")";
                case "ToUpper": return "upper(" + args[0] + ")";
                default: throw new NotSupportedException("Edm." + expression.Function.Name);
            }
        }

        public override string Visit(DbExpression expression)
        {
            throw new NotSupportedException(expression.ExpressionKind.ToString());
        }

        /// <summary>
        /// LIKE, CASE, arithmetic, quantifiers and the other kinds routed below to the throwing
        /// Visit(DbExpression) raise NotSupportedException here, while a complete provider
        /// translates them; the relational kinds are reached only through Relation.
        /// </summary>
        public override string Visit(DbLikeExpression expression) { return Visit((DbExpression)expression); }
        public override string Visit(DbCaseExpression expression) { return Visit((DbExpression)expression); }
        public override string Visit(DbArithmeticExpression expression) { return Visit((DbExpression)expression); }
        public override string Visit(DbElementExpression expression) { return Visit((DbExpression)expression); }
        public override string Visit(DbIsEmptyExpression expression) { return Visit((DbExpression)expression); }
        public override string Visit(DbVariableReferenceExpression expression) { return Visit((DbExpression)expression); }
        public override string Visit(DbQuantifierExpression expression) { return Visit((DbExpression)expression); }
        public override string Visit(DbApplyExpression expression) { return Visit((DbExpression)expression); }
        public override string Visit(DbCrossJoinExpression expression) { return Visit((DbExpression)expression); }
        public override string Visit(DbDerefExpression expression) { return Visit((DbExpression)expression); }
        public override string Visit(DbDistinctExpression expression) { return Visit((DbExpression)expression); }
        public override string Visit(DbEntityRefExpression expression) { return Visit((DbExpression)expression); }
        public override string Visit(DbRefKeyExpression expression) { return Visit((DbExpression)expression); }
        public override string Visit(DbExceptExpression expression) { return Visit((DbExpression)expression); }
        public override string Visit(DbFilterExpression expression) { return Visit((DbExpression)expression); }
        public override string Visit(DbLambdaExpression expression) { return Visit((DbExpression)expression); }
        public override string Visit(DbGroupByExpression expression) { return Visit((DbExpression)expression); }
        public override string Visit(DbIntersectExpression expression) { return Visit((DbExpression)expression); }
        public override string Visit(DbIsOfExpression expression) { return Visit((DbExpression)expression); }
        public override string Visit(DbJoinExpression expression) { return Visit((DbExpression)expression); }
        public override string Visit(DbLimitExpression expression) { return Visit((DbExpression)expression); }
        public override string Visit(DbNewInstanceExpression expression) { return Visit((DbExpression)expression); }
        public override string Visit(DbOfTypeExpression expression) { return Visit((DbExpression)expression); }
        public override string Visit(DbProjectExpression expression) { return Visit((DbExpression)expression); }
        public override string Visit(DbRefExpression expression) { return Visit((DbExpression)expression); }
        public override string Visit(DbRelationshipNavigationExpression expression) { return Visit((DbExpression)expression); }
        public override string Visit(DbScanExpression expression) { return Visit((DbExpression)expression); }
        public override string Visit(DbSkipExpression expression) { return Visit((DbExpression)expression); }
        public override string Visit(DbSortExpression expression) { return Visit((DbExpression)expression); }
        public override string Visit(DbTreatExpression expression) { return Visit((DbExpression)expression); }
        public override string Visit(DbUnionAllExpression expression) { return Visit((DbExpression)expression); }

        // ---- helpers ----

        string NewName(string stem)
        {
            return stem + "_" + names++;
        }

        static string Quote(string name)
        {
            return "\"" + name.Replace("\"", "\"\"") + "\"";
        }

        static DbType DbTypeOf(TypeUsage type)
        {
            switch (((PrimitiveType)type.EdmType).PrimitiveTypeKind)
            {
                case PrimitiveTypeKind.Binary: return DbType.Binary;
                case PrimitiveTypeKind.DateTime: return DbType.DateTime;
                case PrimitiveTypeKind.Decimal: return DbType.Decimal;
                case PrimitiveTypeKind.Int16: return DbType.Int16;
                case PrimitiveTypeKind.Int32: return DbType.Int32;
                // Boolean, Int64, Double, Guid and other kinds fall to DbType.String here, so such
                // parameters reach Npgsql as text; a complete provider gives each its own type.
                default: return DbType.String;
            }
        }
    }
}
