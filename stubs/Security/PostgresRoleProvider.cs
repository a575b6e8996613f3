// Stands in for System.Web.Security.SqlRoleProvider, which needs SQL Server: a role provider over
// the same aspnet_Roles / aspnet_UsersInRoles / aspnet_Users tables in PostgreSQL (Npgsql).
// Written from the public RoleProvider documentation and from what Hopscotch calls:
// IsUserInRole, GetRolesForUser (what [Authorize(Roles = ...)] ends in), GetUsersInRole,
// AddUsersToRoles (Roles.AddUserToRole), plus RoleExists, GetAllRoles and CreateRole; the other
// members throw NotSupportedException. Role and user names are matched case-insensitively.
namespace Hopscotch.Stubs.Security
{
    using System;
    using System.Collections.Generic;
    using System.Collections.Specialized;
    using System.Configuration.Provider;
    using System.Linq;
    using System.Web.Security;
    using Npgsql;

    public class PostgresRoleProvider : RoleProvider
    {
        private AspNetTables tables;
        private string applicationName = AspNetTables.DefaultApplicationName;

        public override void Initialize(string name, NameValueCollection config)
        {
            if (config == null)
                throw new ArgumentNullException("config");
            if (string.IsNullOrEmpty(name))
                name = "PostgresRoleProvider";
            if (string.IsNullOrEmpty(config["description"]))
            {
                config.Remove("description");
                config.Add("description", "Roles over the aspnet_* tables in PostgreSQL");
            }
            base.Initialize(name, config);

            config = new NameValueCollection(config);
            config.Remove("name");
            config.Remove("description");
            tables = AspNetTables.FromConfig(config);
            applicationName = AspNetTables.TakeApplicationName(config);
            AspNetTables.RejectUnknown(config);
        }

        public override string ApplicationName
        {
            get { return applicationName; }
            set
            {
                if (string.IsNullOrEmpty(value) || value.Length > 256)
                    throw new ProviderException("The application name must have 1 to 256 characters.");
                applicationName = value;
            }
        }

        /// <summary>False for an unknown user or role.</summary>
        public override bool IsUserInRole(string username, string roleName)
        {
            AspNetTables.CheckName(roleName, "roleName");
            if (string.IsNullOrWhiteSpace(username))
                return false;
            using (var connection = tables.Open())
            using (var command = tables.Command(connection, null,
                "SELECT 1 FROM \"aspnet_UsersInRoles\" ur " +
                "JOIN \"aspnet_Users\" u ON u.\"UserId\" = ur.\"UserId\" " +
                "JOIN \"aspnet_Roles\" r ON r.\"RoleId\" = ur.\"RoleId\" AND r.\"ApplicationId\" = u.\"ApplicationId\" " +
                "JOIN \"aspnet_Applications\" a ON a.\"ApplicationId\" = u.\"ApplicationId\" " +
                "WHERE a.\"LoweredApplicationName\" = @app AND u.\"LoweredUserName\" = @user AND r.\"LoweredRoleName\" = @role",
                "app", applicationName.ToLowerInvariant(), "user", username.Trim().ToLowerInvariant(),
                "role", roleName.Trim().ToLowerInvariant()))
            {
                return command.ExecuteScalar() != null;
            }
        }

        /// <summary>The user's role names in name order; none for an unknown user.</summary>
        public override string[] GetRolesForUser(string username)
        {
            if (string.IsNullOrWhiteSpace(username))
                return new string[0];
            return Names(
                "SELECT r.\"RoleName\" FROM \"aspnet_UsersInRoles\" ur " +
                "JOIN \"aspnet_Users\" u ON u.\"UserId\" = ur.\"UserId\" " +
                "JOIN \"aspnet_Roles\" r ON r.\"RoleId\" = ur.\"RoleId\" AND r.\"ApplicationId\" = u.\"ApplicationId\" " +
                "JOIN \"aspnet_Applications\" a ON a.\"ApplicationId\" = u.\"ApplicationId\" " +
                "WHERE a.\"LoweredApplicationName\" = @app AND u.\"LoweredUserName\" = @user ORDER BY r.\"RoleName\"",
                "app", applicationName.ToLowerInvariant(), "user", username.Trim().ToLowerInvariant());
        }

        /// <summary>The members' user names in name order; ProviderException for an unknown role.</summary>
        public override string[] GetUsersInRole(string roleName)
        {
            AspNetTables.CheckName(roleName, "roleName");
            if (!RoleExists(roleName))
                throw new ProviderException("The role '" + roleName + "' was not found.");
            return Names(
                "SELECT u.\"UserName\" FROM \"aspnet_UsersInRoles\" ur " +
                "JOIN \"aspnet_Users\" u ON u.\"UserId\" = ur.\"UserId\" " +
                "JOIN \"aspnet_Roles\" r ON r.\"RoleId\" = ur.\"RoleId\" " +
                "JOIN \"aspnet_Applications\" a ON a.\"ApplicationId\" = r.\"ApplicationId\" " +
                "WHERE a.\"LoweredApplicationName\" = @app AND r.\"LoweredRoleName\" = @role ORDER BY u.\"UserName\"",
                "app", applicationName.ToLowerInvariant(), "role", roleName.Trim().ToLowerInvariant());
        }

        /// <summary>
        /// Adds every user to every role, all or nothing: an unknown user or role, or a user
        /// already in one of the roles, throws ProviderException and adds nobody.
        /// </summary>
        public override void AddUsersToRoles(string[] usernames, string[] roleNames)
        {
            CheckNames(usernames, "usernames");
            CheckNames(roleNames, "roleNames");
            using (var connection = tables.Open())
            using (var transaction = connection.BeginTransaction())
            {
                Guid? appId = tables.ApplicationId(connection, transaction, applicationName, false);
                var roleIds = new List<Guid>();
                foreach (string roleName in roleNames)
                {
                    Guid? roleId = appId == null ? null : RoleId(connection, transaction, appId.Value, roleName);
                    if (roleId == null)
                        throw new ProviderException("The role '" + roleName + "' was not found.");
                    roleIds.Add(roleId.Value);
                }
                var userIds = new List<Guid>();
                foreach (string username in usernames)
                {
                    Guid? userId = tables.UserId(connection, transaction, appId.Value, username.Trim());
                    if (userId == null)
                        throw new ProviderException("The user '" + username + "' was not found.");
                    userIds.Add(userId.Value);
                }
                for (int u = 0; u < userIds.Count; u++)
                {
                    for (int r = 0; r < roleIds.Count; r++)
                    {
                        using (var command = tables.Command(connection, transaction,
                            "INSERT INTO \"aspnet_UsersInRoles\" (\"UserId\", \"RoleId\") VALUES (@user, @role) ON CONFLICT DO NOTHING",
                            "user", userIds[u], "role", roleIds[r]))
                        {
                            if (command.ExecuteNonQuery() == 0)
                                throw new ProviderException("The user '" + usernames[u] + "' is already in role '" + roleNames[r] + "'.");
                        }
                    }
                }
                transaction.Commit();
            }
        }

        public override bool RoleExists(string roleName)
        {
            AspNetTables.CheckName(roleName, "roleName");
            using (var connection = tables.Open())
            {
                Guid? appId = tables.ApplicationId(connection, null, applicationName, false);
                return appId != null && RoleId(connection, null, appId.Value, roleName) != null;
            }
        }

        public override string[] GetAllRoles()
        {
            return Names(
                "SELECT r.\"RoleName\" FROM \"aspnet_Roles\" r JOIN \"aspnet_Applications\" a ON a.\"ApplicationId\" = r.\"ApplicationId\" " +
                "WHERE a.\"LoweredApplicationName\" = @app ORDER BY r.\"RoleName\"",
                "app", applicationName.ToLowerInvariant());
        }

        /// <summary>ProviderException when the role exists already.</summary>
        public override void CreateRole(string roleName)
        {
            AspNetTables.CheckName(roleName, "roleName");
            roleName = roleName.Trim();
            using (var connection = tables.Open())
            using (var transaction = connection.BeginTransaction())
            {
                Guid appId = tables.ApplicationId(connection, transaction, applicationName, true).Value;
                // Serialises role creation in the application, so a name can't be added twice.
                using (var lockCommand = tables.Command(connection, transaction,
                    "SELECT 1 FROM \"aspnet_Applications\" WHERE \"ApplicationId\" = @app FOR NO KEY UPDATE", "app", appId))
                {
                    lockCommand.ExecuteNonQuery();
                }
                if (RoleId(connection, transaction, appId, roleName) != null)
                    throw new ProviderException("The role '" + roleName + "' already exists.");
                using (var command = tables.Command(connection, transaction,
                    "INSERT INTO \"aspnet_Roles\" (\"ApplicationId\", \"RoleId\", \"RoleName\", \"LoweredRoleName\") VALUES (@app, @id, @name, @lowered)",
                    "app", appId, "id", Guid.NewGuid(), "name", roleName, "lowered", roleName.ToLowerInvariant()))
                {
                    command.ExecuteNonQuery();
                }
                transaction.Commit();
            }
        }

        public override bool DeleteRole(string roleName, bool throwOnPopulatedRole)
        {
            throw new NotSupportedException();
        }

        public override void RemoveUsersFromRoles(string[] usernames, string[] roleNames)
        {
            throw new NotSupportedException();
        }

        public override string[] FindUsersInRole(string roleName, string usernameToMatch)
        {
            throw new NotSupportedException();
        }

        private Guid? RoleId(NpgsqlConnection connection, NpgsqlTransaction transaction, Guid applicationId, string roleName)
        {
            using (var command = tables.Command(connection, transaction,
                "SELECT \"RoleId\" FROM \"aspnet_Roles\" WHERE \"ApplicationId\" = @app AND \"LoweredRoleName\" = @lowered",
                "app", applicationId, "lowered", roleName.Trim().ToLowerInvariant()))
            {
                object found = command.ExecuteScalar();
                return found == null || found == DBNull.Value ? (Guid?)null : (Guid)found;
            }
        }

        private string[] Names(string sql, params object[] parameters)
        {
            var names = new List<string>();
            using (var connection = tables.Open())
            using (var command = tables.Command(connection, null, sql, parameters))
            using (var reader = command.ExecuteReader())
            {
                while (reader.Read())
                    names.Add(reader.GetString(0));
            }
            return names.ToArray();
        }

        /// <summary>A non-empty array of valid names without repeats (ignoring case).</summary>
        private static void CheckNames(string[] names, string parameterName)
        {
            if (names == null)
                throw new ArgumentNullException(parameterName);
            if (names.Length == 0)
                throw new ArgumentException("The parameter '" + parameterName + "' must not be empty.", parameterName);
            foreach (string name in names)
                AspNetTables.CheckName(name, parameterName);
            if (names.Select(n => n.Trim().ToLowerInvariant()).Distinct().Count() != names.Length)
                throw new ArgumentException("The parameter '" + parameterName + "' has a name twice.", parameterName);
        }
    }
}
