// Stand-in EF6 provider for PostgreSQL (no EntityFramework6.Npgsql here): the provider services.
// Written from EF6's provider API; registered under the invariant name "Npgsql" over Npgsql 4.
using System;
using System.Data.Common;
using System.Data.Entity.Core;
using System.Data.Entity.Core.Common;
using System.Data.Entity.Core.Common.CommandTrees;
using System.Data.Entity.Core.Metadata.Edm;
using Npgsql;
using NpgsqlTypes;

namespace Hopscotch.Stubs.EntityFramework
{
    public sealed class NpgsqlServices : DbProviderServices
    {
        public static readonly NpgsqlServices Instance = new NpgsqlServices();

        private static readonly NpgsqlProviderManifest Manifest = new NpgsqlProviderManifest();

        private NpgsqlServices()
        {
            AddDependencyResolver(new System.Data.Entity.Infrastructure.DependencyResolution.ExecutionStrategyResolver<System.Data.Entity.Infrastructure.IDbExecutionStrategy>(
                "Npgsql", null, () => new BufferingStrategy()));
        }

        protected override DbCommandDefinition CreateDbCommandDefinition(DbProviderManifest providerManifest, DbCommandTree commandTree)
        {
            return CreateCommandDefinition(CreateCommand(commandTree));
        }

        /// <summary>The command for a tree, with its SQL and typed parameters (values are set by EF later).</summary>
        internal static NpgsqlCommand CreateCommand(DbCommandTree commandTree)
        {
            var command = new NpgsqlCommand();
            var generator = new NpgsqlSqlGenerator();
            command.CommandText = generator.Generate(commandTree);
            foreach (var parameter in commandTree.Parameters)
                command.Parameters.Add(CreateParameter(parameter.Key, parameter.Value, null));
            foreach (var parameter in generator.ConstantParameters)
                command.Parameters.Add(parameter);
            return command;
        }

        internal static NpgsqlParameter CreateParameter(string name, TypeUsage type, object value)
        {
            var parameter = new NpgsqlParameter(name, DbTypeOf(type));
            parameter.Value = value ?? DBNull.Value;
            return parameter;
        }

        private static NpgsqlDbType DbTypeOf(TypeUsage type)
        {
            var primitive = type.EdmType as PrimitiveType;
            if (primitive == null)
                throw new NotSupportedException("Parameters of type " + type + " are not supported by the PostgreSQL stand-in provider.");
            switch (primitive.PrimitiveTypeKind)
            {
                case PrimitiveTypeKind.Boolean: return NpgsqlDbType.Boolean;
                case PrimitiveTypeKind.Byte:
                case PrimitiveTypeKind.SByte:
                case PrimitiveTypeKind.Int16: return NpgsqlDbType.Smallint;
                case PrimitiveTypeKind.Int32: return NpgsqlDbType.Integer;
                case PrimitiveTypeKind.Int64: return NpgsqlDbType.Bigint;
                case PrimitiveTypeKind.Single: return NpgsqlDbType.Real;
                case PrimitiveTypeKind.Double: return NpgsqlDbType.Double;
                case PrimitiveTypeKind.Decimal: return NpgsqlDbType.Numeric;
                case PrimitiveTypeKind.String: return primitive.Name == "varchar" ? NpgsqlDbType.Varchar : NpgsqlDbType.Text;
                case PrimitiveTypeKind.Guid: return NpgsqlDbType.Uuid;
                case PrimitiveTypeKind.DateTime: return primitive.Name == "date" ? NpgsqlDbType.Date : NpgsqlDbType.Timestamp;
                case PrimitiveTypeKind.Time: return NpgsqlDbType.Time;
                case PrimitiveTypeKind.Binary: return NpgsqlDbType.Bytea;
                default:
                    throw new NotSupportedException("Parameters of type " + type + " are not supported by the PostgreSQL stand-in provider.");
            }
        }

        protected override void SetDbParameterValue(DbParameter parameter, TypeUsage parameterType, object value)
        {
            // Npgsql sends the small integer kinds as int2; EF hands them over as byte/sbyte.
            if (value is byte || value is sbyte)
                value = Convert.ToInt16(value);
            parameter.Value = value ?? DBNull.Value;
        }

        protected override string GetDbProviderManifestToken(DbConnection connection)
        {
            // The token "15" is fixed for every connection, so the connection is never opened or
            // read. The EntityFramework6.Npgsql provider derives the token from the version of the
            // server it connects to.
            return "15";
        }

        protected override DbProviderManifest GetDbProviderManifest(string manifestToken)
        {
            return Manifest;
        }
    }
}
