// Stands in for the configuration and data-access plumbing that SqlMembershipProvider and
// SqlRoleProvider (System.Web, SQL Server only) keep to themselves: reading the provider
// attributes from <membership>/<roleManager>, resolving connectionStringName, and finding the
// "aspnet_Applications" row, here over PostgreSQL through Npgsql. Written from the public
// provider documentation; shared by PostgresMembershipProvider and PostgresRoleProvider.
namespace Hopscotch.Stubs.Security
{
    using System;
    using System.Collections.Specialized;
    using System.Configuration;
    using System.Configuration.Provider;
    using System.Globalization;
    using Npgsql;

    /// <summary>
    /// Connection and lookups on the aspnet_* tables, for one provider instance.
    /// </summary>
    internal sealed class AspNetTables
    {
        public const string DefaultConnectionStringName = "HopscotchDb";
        public const string DefaultApplicationName = "/";

        private readonly string connectionString;

        private AspNetTables(string connectionString)
        {
            this.connectionString = connectionString;
        }

        /// <summary>
        /// Reads connectionStringName from the provider attributes (removing it) and finds the
        /// connection string in &lt;connectionStrings&gt;.
        /// </summary>
        public static AspNetTables FromConfig(NameValueCollection config)
        {
            string name = Take(config, "connectionStringName");
            if (string.IsNullOrEmpty(name))
                name = DefaultConnectionStringName;
            ConnectionStringSettings settings = ConfigurationManager.ConnectionStrings[name];
            if (settings == null || string.IsNullOrWhiteSpace(settings.ConnectionString))
                throw new ProviderException("The connection string '" + name + "' was not found in <connectionStrings>.");
            return new AspNetTables(settings.ConnectionString);
        }

        public NpgsqlConnection Open()
        {
            var connection = new NpgsqlConnection(connectionString);
            connection.Open();
            return connection;
        }

        /// <summary>
        /// A command with its values as parameters: pairs of name (without '@') and value; null
        /// becomes DBNull.
        /// </summary>
        public NpgsqlCommand Command(NpgsqlConnection connection, NpgsqlTransaction transaction, string sql, params object[] nameValuePairs)
        {
            var command = new NpgsqlCommand(sql, connection, transaction);
            for (int i = 0; i < nameValuePairs.Length; i += 2)
                command.Parameters.AddWithValue((string)nameValuePairs[i], nameValuePairs[i + 1] ?? DBNull.Value);
            return command;
        }

        /// <summary>
        /// The ApplicationId of the application named applicationName, or null when it has no row
        /// (and create is false). With create, a missing row is inserted.
        /// </summary>
        public Guid? ApplicationId(NpgsqlConnection connection, NpgsqlTransaction transaction, string applicationName, bool create)
        {
            string lowered = applicationName.ToLowerInvariant();
            using (var find = Command(connection, transaction,
                "SELECT \"ApplicationId\" FROM \"aspnet_Applications\" WHERE \"LoweredApplicationName\" = @lowered",
                "lowered", lowered))
            {
                object found = find.ExecuteScalar();
                if (found != null && found != DBNull.Value)
                    return (Guid)found;
            }
            if (!create)
                return null;

            // Another request may insert the same application between the look-up and the insert;
            // ON CONFLICT keeps that from failing and the second SELECT sees whichever row won.
            using (var insert = Command(connection, transaction,
                "INSERT INTO \"aspnet_Applications\" (\"ApplicationId\", \"ApplicationName\", \"LoweredApplicationName\") " +
                "VALUES (@id, @name, @lowered) ON CONFLICT DO NOTHING",
                "id", Guid.NewGuid(), "name", applicationName, "lowered", lowered))
            {
                insert.ExecuteNonQuery();
            }
            return ApplicationId(connection, transaction, applicationName, false);
        }

        /// <summary>The UserId of a user name in an application, or null.</summary>
        public Guid? UserId(NpgsqlConnection connection, NpgsqlTransaction transaction, Guid applicationId, string userName)
        {
            using (var command = Command(connection, transaction,
                "SELECT \"UserId\" FROM \"aspnet_Users\" WHERE \"ApplicationId\" = @app AND \"LoweredUserName\" = @lowered",
                "app", applicationId, "lowered", userName.ToLowerInvariant()))
            {
                object found = command.ExecuteScalar();
                return found == null || found == DBNull.Value ? (Guid?)null : (Guid)found;
            }
        }

        /// <summary>Reads applicationName (default "/", at most 256 characters) and removes it.</summary>
        public static string TakeApplicationName(NameValueCollection config)
        {
            string applicationName = Take(config, "applicationName");
            if (string.IsNullOrEmpty(applicationName))
                applicationName = DefaultApplicationName;
            if (applicationName.Length > 256)
                throw new ProviderException("applicationName is longer than 256 characters.");
            return applicationName;
        }

        public static string Take(NameValueCollection config, string attribute)
        {
            string value = config[attribute];
            config.Remove(attribute);
            return value;
        }

        public static bool TakeBool(NameValueCollection config, string attribute, bool defaultValue)
        {
            string value = Take(config, attribute);
            if (string.IsNullOrEmpty(value))
                return defaultValue;
            return bool.Parse(value);
        }

        public static int TakeInt(NameValueCollection config, string attribute, int defaultValue)
        {
            string value = Take(config, attribute);
            if (string.IsNullOrEmpty(value))
                return defaultValue;
            return int.Parse(value, CultureInfo.InvariantCulture);
        }
    }
}
