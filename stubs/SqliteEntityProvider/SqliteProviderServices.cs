// Stand-in for an Entity Framework 6 provider for SQLite, over Mono's ADO.NET provider Mono.Data.Sqlite:
// it writes SQL for the two command trees that this program sends (the query of a set, the insert of a row), and no others.
using System;
using System.Data.Common;
using System.Data.Entity.Core.Common;
using System.Data.Entity.Core.Common.CommandTrees;
using System.Data.Entity.Core.Metadata.Edm;
using System.IO;
using System.Linq;
using System.Xml;

namespace SqliteEntityProvider
{
    public class SqliteProviderServices : DbProviderServices
    {
        public static readonly SqliteProviderServices Instance = new SqliteProviderServices();

        protected override string GetDbProviderManifestToken(DbConnection connection)
        {
            return "sqlite";
        }

        protected override DbProviderManifest GetDbProviderManifest(string manifestToken)
        {
            return new SqliteProviderManifest();
        }

        protected override DbCommandDefinition CreateDbCommandDefinition(DbProviderManifest providerManifest, DbCommandTree commandTree)
        {
            DbCommand command = DbProviderFactories.GetFactory("Mono.Data.Sqlite").CreateCommand();
            if (commandTree is DbQueryCommandTree)
            {
                // Only a projection straight over a table scan is handled, so a query with a
                // filter, sort or join fails on this cast, whereas a real Entity Framework 6
                // provider writes SQL for such queries.
                DbProjectExpression project = (DbProjectExpression)((DbQueryCommandTree)commandTree).Query;
                command.CommandText = "SELECT " + Columns(project.Projection) + " FROM " + Table(project.Input);
            }
            else if (commandTree is DbInsertCommandTree)
            {
                DbInsertCommandTree insert = (DbInsertCommandTree)commandTree;
                DbSetClause[] sets = insert.SetClauses.Cast<DbSetClause>().ToArray();
                foreach (DbSetClause set in sets)
                {
                    DbParameter parameter = command.CreateParameter();
                    parameter.ParameterName = "@p" + command.Parameters.Count;
                    parameter.Value = ((DbConstantExpression)set.Value).Value;
                    command.Parameters.Add(parameter);
                }
                command.CommandText = "INSERT INTO " + Table(insert.Target) + " (" + string.Join(", ", sets.Select(set => Name(set.Property))) + ") VALUES ("
                    + string.Join(", ", command.Parameters.Cast<DbParameter>().Select(parameter => parameter.ParameterName)) + ")"
                    + (insert.Returning == null ? "" : " RETURNING " + Columns(insert.Returning));
            }
            else
                throw new NotSupportedException(commandTree.GetType().Name);
            return CreateCommandDefinition(command);
        }

        static string Table(DbExpressionBinding binding)
        {
            return "\"" + ((DbScanExpression)binding.Expression).Target.Name + "\"";
        }

        static string Name(DbExpression property)
        {
            return "\"" + ((DbPropertyExpression)property).Property.Name + "\"";
        }

        static string Columns(DbExpression row)
        {
            DbNewInstanceExpression columns = (DbNewInstanceExpression)row;
            RowType type = (RowType)columns.ResultType.EdmType;
            return string.Join(", ", columns.Arguments.Select((column, i) => Name(column) + " AS \"" + type.Properties[i].Name + "\""));
        }
    }

    class SqliteProviderManifest : DbXmlEnabledProviderManifest
    {
        const string Manifest = @"<ProviderManifest Namespace='Sqlite' xmlns='http://schemas.microsoft.com/ado/2006/04/edm/providermanifest'><Types>
<Type Name='int' PrimitiveTypeKind='Int32' />
<Type Name='text' PrimitiveTypeKind='String'><FacetDescriptions>
<MaxLength Minimum='1' Maximum='2147483647' DefaultValue='2147483647' Constant='false' /><Unicode DefaultValue='true' Constant='true' /><FixedLength DefaultValue='false' Constant='true' />
</FacetDescriptions></Type></Types></ProviderManifest>";

        public SqliteProviderManifest() : base(XmlReader.Create(new StringReader(Manifest))) { }

        public override TypeUsage GetEdmType(TypeUsage storeType)
        {
            return TypeUsage.CreateDefaultTypeUsage(PrimitiveType.GetEdmPrimitiveType(((PrimitiveType)storeType.EdmType).PrimitiveTypeKind));
        }

        public override TypeUsage GetStoreType(TypeUsage edmType)
        {
            return TypeUsage.CreateDefaultTypeUsage(GetStoreTypes().First(type => type.PrimitiveTypeKind == ((PrimitiveType)edmType.EdmType).PrimitiveTypeKind));
        }

        protected override XmlReader GetDbInformation(string informationType)
        {
            // Every information type throws in this stub, whereas Entity Framework 6 providers
            // built on DbXmlEnabledProviderManifest return XML readers for their store schema
            // definition and mapping.
            throw new NotSupportedException(informationType);
        }
    }
}
