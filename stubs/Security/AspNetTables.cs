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
        private readonly int commandTimeout;

        private AspNetTables(string connectionString, int commandTimeout)
        {
            this.connectionString = connectionString;
            this.commandTimeout = commandTimeout;
        }

        /// <summary>
        /// Reads connectionStringName and commandTimeout from the provider attributes (removing
        /// them) and finds the connection string in &lt;connectionStrings&gt;.
        /// </summary>
        public static AspNetTables FromConfig(NameValueCollection config)
        {
            string name = Take(config, "connectionStringName");
            if (string.IsNullOrEmpty(name))
                name = DefaultConnectionStringName;
            ConnectionStringSettings settings = ConfigurationManager.ConnectionStrings[name];
            if (settings == null || string.IsNullOrWhiteSpace(settings.ConnectionString))
                throw new ProviderException("The connection string '" + name + "' was not found in <connectionStrings>.");
            int timeout = TakeInt(config, "commandTimeout", 30, 0);
            return new AspNetTables(settings.ConnectionString, timeout);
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
            command.CommandTimeout = commandTimeout;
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
            bool result;
            if (!bool.TryParse(value, out result))
                throw new ProviderException("The attribute '" + attribute + "' must be true or false.");
            return result;
        }

        public static int TakeInt(NameValueCollection config, string attribute, int defaultValue, int minimum)
        {
            string value = Take(config, attribute);
            if (string.IsNullOrEmpty(value))
                return defaultValue;
            int result;
            if (!int.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out result) || result < minimum)
                throw new ProviderException("The attribute '" + attribute + "' must be an integer of at least " + minimum + ".");
            return result;
        }

        /// <summary>Refuses attributes that are left after all known ones were taken.</summary>
        public static void RejectUnknown(NameValueCollection config)
        {
            if (config.Count > 0)
                throw new ProviderException("Unrecognized attribute: " + config.GetKey(0) + ".");
        }

        /// <summary>
        /// For role and user names passed to the providers: null is refused, so are empty names,
        /// commas (role lists are comma-separated) and names longer than the column.
        /// </summary>
        public static void CheckName(string value, string parameterName)
        {
            if (value == null)
                throw new ArgumentNullException(parameterName);
            if (value.Trim().Length == 0)
                throw new ArgumentException("The parameter '" + parameterName + "' must not be empty.", parameterName);
            if (value.Contains(","))
                throw new ArgumentException("The parameter '" + parameterName + "' must not contain commas.", parameterName);
            if (value.Length > 256)
                throw new ArgumentException("The parameter '" + parameterName + "' is too long.", parameterName);
        }
    }
}
