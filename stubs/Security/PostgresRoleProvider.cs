// Stands in for System.Web.Security.SqlRoleProvider, which needs SQL Server: a role provider over
// the same aspnet_Roles / aspnet_UsersInRoles / aspnet_Users tables in PostgreSQL (Npgsql).
// Written from the public RoleProvider documentation and from what Hopscotch calls:
// IsUserInRole, GetRolesForUser (what [Authorize(Roles = ...)] ends in), GetUsersInRole and
// AddUsersToRoles (Roles.AddUserToRole); the other members throw NotSupportedException. Role and
// user names are matched case-insensitively.
namespace Hopscotch.Stubs.Security
{
    using System;
    using System.Collections.Generic;
    using System.Collections.Specialized;
    using System.Configuration.Provider;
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
        }

        public override string ApplicationName
        {
            get { return applicationName; }
            set { applicationName = value; }
        }

        /// <summary>False for an unknown user or role.</summary>
        public override bool IsUserInRole(string username, string roleName)
        {
            // A null user name gives false here and a null role name a NullReferenceException from
            // Trim, where SqlRoleProvider throws ArgumentNullException for either.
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

        /// <summary>The members' user names in name order.</summary>
        public override string[] GetUsersInRole(string roleName)
        {
            return Names(
                "SELECT u.\"UserName\" FROM \"aspnet_UsersInRoles\" ur " +
                "JOIN \"aspnet_Users\" u ON u.\"UserId\" = ur.\"UserId\" " +
                "JOIN \"aspnet_Roles\" r ON r.\"RoleId\" = ur.\"RoleId\" " +
                "JOIN \"aspnet_Applications\" a ON a.\"ApplicationId\" = r.\"ApplicationId\" " +
                "WHERE a.\"LoweredApplicationName\" = @app AND r.\"LoweredRoleName\" = @role ORDER BY u.\"UserName\"",
                "app", applicationName.ToLowerInvariant(), "role", roleName.Trim().ToLowerInvariant());
        }

        /// <summary>
        /// Adds every user to every role, all or nothing: an unknown user or role throws
        /// ProviderException and adds nobody.
        /// </summary>
        public override void AddUsersToRoles(string[] usernames, string[] roleNames)
        {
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
                        // A user already in one of the roles is skipped by ON CONFLICT DO NOTHING.
                        // SqlRoleProvider instead throws ProviderException for such a pair and
                        // adds nobody.
                        using (var command = tables.Command(connection, transaction,
                            "INSERT INTO \"aspnet_UsersInRoles\" (\"UserId\", \"RoleId\") VALUES (@user, @role) ON CONFLICT DO NOTHING",
                            "user", userIds[u], "role", roleIds[r]))
                        {
                            command.ExecuteNonQuery();
                        }
                    }
                }
                transaction.Commit();
            }
        }

        /// <summary>
        /// This member and the five after it throw NotSupportedException. SqlRoleProvider
        /// implements each of them against its tables.
        /// </summary>
        public override bool RoleExists(string roleName)
        {
            throw new NotSupportedException();
        }

        public override string[] GetAllRoles()
        {
            throw new NotSupportedException();
        }

        public override void CreateRole(string roleName)
        {
            throw new NotSupportedException();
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
    }
}
