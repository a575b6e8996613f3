namespace ZendaLio.Web.Hopscotch.Tests
{
    using System;
    using System.Collections.Specialized;
    using System.Configuration.Provider;
    using System.Web.Security;
    using global::Hopscotch.Stubs.Security;
    using Npgsql;
    using Xunit;

    /// <summary>
    /// The rules of the membership and role providers that stand in for SqlMembershipProvider and
    /// SqlRoleProvider, on the test database (connection string "HopscotchDb" in app.config).
    /// The providers are made here with their own settings, so the rules tested don't depend on
    /// the application's configuration. User names get a random suffix, so the tests don't meet
    /// users made elsewhere in the same database.
    /// </summary>
    public class SecurityTests
    {
        private const int MaxInvalidPasswordAttempts = 3;

        private readonly PostgresMembershipProvider membership;
        private readonly PostgresRoleProvider roles;
        private readonly string suffix = Guid.NewGuid().ToString("N").Substring(0, 8);
        private readonly string connectionString;

        public SecurityTests()
        {
            // Asking for it makes sure the test database exists before the providers use it.
            connectionString = Database.ConnectionString;
            membership = new PostgresMembershipProvider();
            membership.Initialize("HopscotchMembership", new NameValueCollection
            {
                { "connectionStringName", "HopscotchDb" },
                { "applicationName", "/" },
                { "requiresUniqueEmail", "true" },
                { "minRequiredPasswordLength", "6" },
                { "minRequiredNonalphanumericCharacters", "0" },
                { "maxInvalidPasswordAttempts", MaxInvalidPasswordAttempts.ToString() },
                { "passwordAttemptWindow", "10" },
            });
            roles = new PostgresRoleProvider();
            roles.Initialize("HopscotchRoles", new NameValueCollection
            {
                { "connectionStringName", "HopscotchDb" },
                { "applicationName", "/" },
            });
        }

        [Fact]
        public void CreateUser_StoresASaltedHash_AndValidateUserAcceptsOnlyThatPassword()
        {
            MembershipCreateStatus status;
            MembershipUser user = membership.CreateUser("Anna" + suffix, "tajne1", "anna" + suffix + "@example.com", null, null, true, null, out status);

            Assert.Equal(MembershipCreateStatus.Success, status);
            Assert.IsType<Guid>(user.ProviderUserKey);
            Assert.Equal("HopscotchMembership", user.ProviderName);

            using (var connection = new NpgsqlConnection(connectionString))
            using (var command = new NpgsqlCommand(
                "SELECT m.\"Password\", m.\"PasswordSalt\", m.\"PasswordFormat\", u.\"LoweredUserName\" " +
                "FROM \"aspnet_Membership\" m JOIN \"aspnet_Users\" u ON u.\"UserId\" = m.\"UserId\" WHERE m.\"UserId\" = @id", connection))
            {
                connection.Open();
                command.Parameters.AddWithValue("id", (Guid)user.ProviderUserKey);
                using (var reader = command.ExecuteReader())
                {
                    Assert.True(reader.Read());
                    Assert.NotEqual("tajne1", reader.GetString(0));
                    Assert.DoesNotContain("tajne1", reader.GetString(0));
                    Assert.Equal(16, Convert.FromBase64String(reader.GetString(1)).Length);
                    Assert.Equal(1, reader.GetInt32(2));
                    Assert.Equal(("Anna" + suffix).ToLowerInvariant(), reader.GetString(3));
                }
            }

            Assert.True(membership.ValidateUser("anna" + suffix, "tajne1"));
            Assert.False(membership.ValidateUser("Anna" + suffix, "tajne2"));
            Assert.False(membership.ValidateUser("Nobody" + suffix, "tajne1"));
            Assert.Equal(user.ProviderUserKey, membership.GetUser("ANNA" + suffix, false).ProviderUserKey);
            Assert.Equal("Anna" + suffix, membership.GetUser(user.ProviderUserKey, false).UserName);
        }

        [Fact]
        public void CreateUser_RefusesTakenNamesAndEmails_AndTooShortPasswords()
        {
            MembershipCreateStatus status;
            membership.CreateUser("Bartek" + suffix, "tajne1", "bartek" + suffix + "@example.com", null, null, true, null, out status);
            Assert.Equal(MembershipCreateStatus.Success, status);

            Assert.Null(membership.CreateUser("BARTEK" + suffix, "tajne1", "inny" + suffix + "@example.com", null, null, true, null, out status));
            Assert.Equal(MembershipCreateStatus.DuplicateUserName, status);

            Assert.Null(membership.CreateUser("Celina" + suffix, "tajne1", "Bartek" + suffix + "@EXAMPLE.com", null, null, true, null, out status));
            Assert.Equal(MembershipCreateStatus.DuplicateEmail, status);

            Assert.Null(membership.CreateUser("Celina" + suffix, "krot", "celina" + suffix + "@example.com", null, null, true, null, out status));
            Assert.Equal(MembershipCreateStatus.InvalidPassword, status);

            Assert.Null(membership.GetUser("Celina" + suffix, false));
        }

        [Fact]
        public void RepeatedWrongPasswords_LockTheUserOut_UntilUnlockUser()
        {
            string name = "Dorota" + suffix;
            MembershipCreateStatus status;
            membership.CreateUser(name, "tajne1", name + "@example.com", null, null, true, null, out status);
            Assert.Equal(MembershipCreateStatus.Success, status);

            for (int i = 1; i < MaxInvalidPasswordAttempts; i++)
                Assert.False(membership.ValidateUser(name, "zle" + i));
            Assert.False(membership.GetUser(name, false).IsLockedOut);

            Assert.False(membership.ValidateUser(name, "zle"));
            MembershipUser lockedOut = membership.GetUser(name, false);
            Assert.True(lockedOut.IsLockedOut);
            Assert.InRange(lockedOut.LastLockoutDate, DateTime.Now.AddMinutes(-1), DateTime.Now.AddMinutes(1));
            Assert.False(membership.ValidateUser(name, "tajne1"));

            Assert.True(membership.UnlockUser(name));
            Assert.False(membership.GetUser(name, false).IsLockedOut);
            Assert.True(membership.ValidateUser(name, "tajne1"));
        }

        [Fact]
        public void ChangePassword_NeedsTheOldPassword()
        {
            string name = "Edward" + suffix;
            MembershipCreateStatus status;
            membership.CreateUser(name, "tajne1", name + "@example.com", null, null, true, null, out status);
            Assert.Equal(MembershipCreateStatus.Success, status);

            Assert.False(membership.ChangePassword(name, "zle-haslo", "nowe-haslo"));
            Assert.True(membership.ValidateUser(name, "tajne1"));
            Assert.False(membership.ValidateUser(name, "nowe-haslo"));

            Assert.True(membership.ChangePassword(name, "tajne1", "nowe-haslo"));
            Assert.True(membership.ValidateUser(name, "nowe-haslo"));
            Assert.False(membership.ValidateUser(name, "tajne1"));
        }

        [Fact]
        public void UsersAddedToRoles_AreFoundInThemByEitherSide()
        {
            string teacher = "Filip" + suffix, student = "Gosia" + suffix;
            MembershipCreateStatus status;
            membership.CreateUser(teacher, "tajne1", teacher + "@example.com", null, null, true, null, out status);
            membership.CreateUser(student, "tajne1", student + "@example.com", null, null, true, null, out status);

            roles.AddUsersToRoles(new[] { teacher }, new[] { "Teachers", "admins" });
            roles.AddUsersToRoles(new[] { student }, new[] { "Students" });

            Assert.True(roles.IsUserInRole(teacher.ToUpperInvariant(), "teachers"));
            Assert.False(roles.IsUserInRole(student, "Teachers"));
            Assert.False(roles.IsUserInRole(teacher, "NoSuchRole"));
            Assert.Equal(new[] { "Admins", "Teachers" }, roles.GetRolesForUser(teacher));
            Assert.Equal(new[] { "Students" }, roles.GetRolesForUser(student));
            Assert.Empty(roles.GetRolesForUser("Nobody" + suffix));
            Assert.Contains(teacher, roles.GetUsersInRole("Teachers"));
            Assert.DoesNotContain(student, roles.GetUsersInRole("Teachers"));

            Assert.Throws<ProviderException>(() => roles.AddUsersToRoles(new[] { student }, new[] { "Students" }));
            Assert.Throws<ProviderException>(() => roles.AddUsersToRoles(new[] { student }, new[] { "NoSuchRole" }));
        }
    }
}
