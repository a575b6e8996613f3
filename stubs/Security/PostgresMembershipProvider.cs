// Stands in for System.Web.Security.SqlMembershipProvider, which needs SQL Server: a membership
// provider over the same aspnet_Users / aspnet_Membership tables in PostgreSQL (Npgsql).
// Written from the public MembershipProvider documentation and from what Hopscotch calls:
// ValidateUser, CreateUser, GetUser (by name and by key), UpdateUser, GetUserNameByEmail,
// ChangePassword, ResetPassword and UnlockUser; the other members throw NotSupportedException.
// Passwords are stored hashed (PasswordFormat 1): PBKDF2-HMAC-SHA256 over the password with a
// random 16-byte salt, both base64. ProviderUserKey is the Guid UserId. Dates are stored in UTC
// and handed out in local time.
namespace Hopscotch.Stubs.Security
{
    using System;
    using System.Collections.Specialized;
    using System.Configuration.Provider;
    using System.Linq;
    using System.Security.Cryptography;
    using System.Text;
    using System.Web.Security;
    using Npgsql;

    public class PostgresMembershipProvider : MembershipProvider
    {
        private const int SaltBytes = 16;
        private const int HashBytes = 32;
        private const int HashIterations = 10000;

        /// <summary>Stored in date columns that have no value yet (never locked out, no failed attempt).</summary>
        private static readonly DateTime NoDateUtc = new DateTime(1754, 1, 1, 0, 0, 0, DateTimeKind.Utc);

        private const string UserColumns =
            "u.\"UserId\", u.\"UserName\", m.\"Email\", m.\"PasswordQuestion\", m.\"Comment\", m.\"IsApproved\", " +
            "m.\"IsLockedOut\", m.\"CreateDate\", m.\"LastLoginDate\", u.\"LastActivityDate\", " +
            "m.\"LastPasswordChangedDate\", m.\"LastLockoutDate\" " +
            "FROM \"aspnet_Users\" u JOIN \"aspnet_Membership\" m ON m.\"UserId\" = u.\"UserId\" ";

        private AspNetTables tables;
        private string applicationName = AspNetTables.DefaultApplicationName;
        private bool enablePasswordReset;
        private bool requiresUniqueEmail;
        private int maxInvalidPasswordAttempts;
        private int passwordAttemptWindow;
        private int minRequiredPasswordLength;
        private int minRequiredNonAlphanumericCharacters;

        public override void Initialize(string name, NameValueCollection config)
        {
            if (config == null)
                throw new ArgumentNullException("config");
            if (string.IsNullOrEmpty(name))
                name = "PostgresMembershipProvider";
            if (string.IsNullOrEmpty(config["description"]))
            {
                config.Remove("description");
                config.Add("description", "Membership over the aspnet_* tables in PostgreSQL");
            }
            base.Initialize(name, config);

            // The base class has read these two; a copy is taken so the caller's collection is
            // left as it was.
            config = new NameValueCollection(config);
            config.Remove("name");
            config.Remove("description");

            tables = AspNetTables.FromConfig(config);
            applicationName = AspNetTables.TakeApplicationName(config);
            enablePasswordReset = AspNetTables.TakeBool(config, "enablePasswordReset", true);
            requiresUniqueEmail = AspNetTables.TakeBool(config, "requiresUniqueEmail", true);
            maxInvalidPasswordAttempts = AspNetTables.TakeInt(config, "maxInvalidPasswordAttempts", 5);
            passwordAttemptWindow = AspNetTables.TakeInt(config, "passwordAttemptWindow", 10);
            minRequiredPasswordLength = AspNetTables.TakeInt(config, "minRequiredPasswordLength", 7);
            // Attributes still left in config after these reads are ignored here, whereas
            // SqlMembershipProvider throws a ProviderException for any attribute it does not
            // recognize, so an unknown name fails there but is simply dropped here.
            minRequiredNonAlphanumericCharacters = AspNetTables.TakeInt(config, "minRequiredNonalphanumericCharacters", 1);
        }

        public override string ApplicationName
        {
            get { return applicationName; }
            set { applicationName = value; }
        }

        /// <summary>
        /// Always false, whatever enablePasswordRetrieval says in config; SqlMembershipProvider
        /// reads that attribute and throws a ProviderException when it is true together with hashed
        /// passwords.
        /// </summary>
        public override bool EnablePasswordRetrieval { get { return false; } }
        public override bool EnablePasswordReset { get { return enablePasswordReset; } }
        /// <summary>
        /// Always false and never read from config, whereas SqlMembershipProvider reads
        /// requiresQuestionAndAnswer with a default of true; CreateUser and ResetPassword here
        /// never look at a question or answer.
        /// </summary>
        public override bool RequiresQuestionAndAnswer { get { return false; } }
        public override int MaxInvalidPasswordAttempts { get { return maxInvalidPasswordAttempts; } }
        public override int PasswordAttemptWindow { get { return passwordAttemptWindow; } }
        public override bool RequiresUniqueEmail { get { return requiresUniqueEmail; } }
        /// <summary>
        /// Fixed at Hashed; the passwordFormat attribute that SqlMembershipProvider reads (Clear,
        /// Hashed or Encrypted) is not consulted.
        /// </summary>
        public override MembershipPasswordFormat PasswordFormat { get { return MembershipPasswordFormat.Hashed; } }
        public override int MinRequiredPasswordLength { get { return minRequiredPasswordLength; } }
        public override int MinRequiredNonAlphanumericCharacters { get { return minRequiredNonAlphanumericCharacters; } }
        /// <summary>
        /// Always empty: a passwordStrengthRegularExpression in config is neither read nor applied,
        /// unlike in SqlMembershipProvider.
        /// </summary>
        public override string PasswordStrengthRegularExpression { get { return string.Empty; } }

        public override MembershipUser CreateUser(string username, string password, string email, string passwordQuestion,
            string passwordAnswer, bool isApproved, object providerUserKey, out MembershipCreateStatus status)
        {
            // Unlike SqlMembershipProvider, no ValidatingPassword event is raised and the user
            // name, e-mail, question and answer are not checked: a null username, or a null email
            // while requiresUniqueEmail is on, throws from ToLowerInvariant below instead of
            // giving InvalidUserName or InvalidEmail.
            if (string.IsNullOrEmpty(password) || password.Length > 128 || !IsAcceptablePassword(password))
            {
                status = MembershipCreateStatus.InvalidPassword;
                return null;
            }
            // A key that is not a Guid throws InvalidCastException here, where
            // SqlMembershipProvider sets InvalidProviderUserKey and returns null.
            Guid userId = providerUserKey == null ? Guid.NewGuid() : (Guid)providerUserKey;

            string salt = NewSalt();
            DateTime now = NowUtc();
            using (var connection = tables.Open())
            using (var transaction = connection.BeginTransaction())
            {
                Guid appId = tables.ApplicationId(connection, transaction, applicationName, true).Value;

                if (Exists(connection, transaction, "SELECT 1 FROM \"aspnet_Users\" WHERE \"UserId\" = @id", "id", userId))
                    status = MembershipCreateStatus.DuplicateProviderUserKey;
                else if (tables.UserId(connection, transaction, appId, username) != null)
                    status = MembershipCreateStatus.DuplicateUserName;
                else if (requiresUniqueEmail && Exists(connection, transaction,
                    "SELECT 1 FROM \"aspnet_Membership\" WHERE \"ApplicationId\" = @app AND \"LoweredEmail\" = @email",
                    "app", appId, "email", email.ToLowerInvariant()))
                    status = MembershipCreateStatus.DuplicateEmail;
                else
                    status = MembershipCreateStatus.Success;
                if (status != MembershipCreateStatus.Success)
                    return null;

                Execute(connection, transaction,
                    "INSERT INTO \"aspnet_Users\" (\"ApplicationId\", \"UserId\", \"UserName\", \"LoweredUserName\", \"IsAnonymous\", \"LastActivityDate\") " +
                    "VALUES (@app, @id, @name, @lowered, false, @now)",
                    "app", appId, "id", userId, "name", username, "lowered", username.ToLowerInvariant(), "now", now);
                Execute(connection, transaction,
                    "INSERT INTO \"aspnet_Membership\" (\"ApplicationId\", \"UserId\", \"Password\", \"PasswordFormat\", \"PasswordSalt\", " +
                    "\"Email\", \"LoweredEmail\", \"PasswordQuestion\", \"PasswordAnswer\", \"IsApproved\", \"IsLockedOut\", \"CreateDate\", " +
                    "\"LastLoginDate\", \"LastPasswordChangedDate\", \"LastLockoutDate\", \"FailedPasswordAttemptCount\", " +
                    "\"FailedPasswordAttemptWindowStart\", \"FailedPasswordAnswerAttemptCount\", \"FailedPasswordAnswerAttemptWindowStart\") " +
                    "VALUES (@app, @id, @password, 1, @salt, @email, @loweredEmail, NULL, NULL, @approved, false, @now, " +
                    "@now, @now, @never, 0, @never, 0, @never)",
                    "app", appId, "id", userId, "password", Hash(password, salt), "salt", salt,
                    "email", email, "loweredEmail", email == null ? null : email.ToLowerInvariant(),
                    "approved", isApproved, "now", now, "never", NoDateUtc);
                transaction.Commit();
            }
            return GetUser(userId, false);
        }

        public override bool ValidateUser(string username, string password)
        {
            if (string.IsNullOrEmpty(username) || password == null)
                return false;
            using (var connection = tables.Open())
            using (var transaction = connection.BeginTransaction())
            {
                bool isApproved;
                Guid? userId = CheckPassword(connection, transaction, username, password, out isApproved);
                bool valid = userId != null && isApproved;
                if (valid)
                {
                    DateTime now = NowUtc();
                    Execute(connection, transaction,
                        "UPDATE \"aspnet_Membership\" SET \"LastLoginDate\" = @now WHERE \"UserId\" = @id",
                        "now", now, "id", userId.Value);
                    Execute(connection, transaction,
                        "UPDATE \"aspnet_Users\" SET \"LastActivityDate\" = @now WHERE \"UserId\" = @id",
                        "now", now, "id", userId.Value);
                }
                transaction.Commit();
                return valid;
            }
        }

        public override MembershipUser GetUser(string username, bool userIsOnline)
        {
            // Membership.GetUser() asks with the signed-in name, which is empty for anonymous
            // requests: no user then.
            if (string.IsNullOrWhiteSpace(username))
                return null;
            using (var connection = tables.Open())
            {
                Guid? appId = tables.ApplicationId(connection, null, applicationName, false);
                if (appId == null)
                    return null;
                if (userIsOnline)
                    Execute(connection, null,
                        "UPDATE \"aspnet_Users\" SET \"LastActivityDate\" = @now WHERE \"ApplicationId\" = @app AND \"LoweredUserName\" = @lowered",
                        "now", NowUtc(), "app", appId.Value, "lowered", username.Trim().ToLowerInvariant());
                return ReadUser(connection,
                    "SELECT " + UserColumns + "WHERE u.\"ApplicationId\" = @app AND u.\"LoweredUserName\" = @lowered",
                    "app", appId.Value, "lowered", username.Trim().ToLowerInvariant());
            }
        }

        public override MembershipUser GetUser(object providerUserKey, bool userIsOnline)
        {
            // A null or non-Guid key goes straight into the query; SqlMembershipProvider throws
            // ArgumentNullException or ArgumentException for these before reaching the database.
            using (var connection = tables.Open())
            {
                Guid? appId = tables.ApplicationId(connection, null, applicationName, false);
                if (appId == null)
                    return null;
                if (userIsOnline)
                    Execute(connection, null,
                        "UPDATE \"aspnet_Users\" SET \"LastActivityDate\" = @now WHERE \"ApplicationId\" = @app AND \"UserId\" = @id",
                        "now", NowUtc(), "app", appId.Value, "id", providerUserKey);
                return ReadUser(connection,
                    "SELECT " + UserColumns + "WHERE u.\"ApplicationId\" = @app AND u.\"UserId\" = @id",
                    "app", appId.Value, "id", providerUserKey);
            }
        }

        public override string GetUserNameByEmail(string email)
        {
            if (string.IsNullOrWhiteSpace(email))
                return null;
            using (var connection = tables.Open())
            using (var command = tables.Command(connection, null,
                "SELECT u.\"UserName\" FROM \"aspnet_Users\" u JOIN \"aspnet_Membership\" m ON m.\"UserId\" = u.\"UserId\" " +
                "JOIN \"aspnet_Applications\" a ON a.\"ApplicationId\" = u.\"ApplicationId\" " +
                "WHERE a.\"LoweredApplicationName\" = @app AND m.\"LoweredEmail\" = @email ORDER BY m.\"CreateDate\" LIMIT 1",
                "app", applicationName.ToLowerInvariant(), "email", email.Trim().ToLowerInvariant()))
            {
                // When several users share the e-mail, the earliest created one is returned;
                // SqlMembershipProvider instead throws a ProviderException in that case when
                // requiresUniqueEmail is on.
                return command.ExecuteScalar() as string;
            }
        }

        /// <summary>
        /// Saves Email, Comment, IsApproved, LastLoginDate and LastActivityDate of the user with
        /// that name.
        /// </summary>
        public override void UpdateUser(MembershipUser user)
        {
            if (user == null)
                throw new ArgumentNullException("user");
            string email = user.Email;

            using (var connection = tables.Open())
            using (var transaction = connection.BeginTransaction())
            {
                Guid? appId = tables.ApplicationId(connection, transaction, applicationName, false);
                Guid? userId = appId == null ? null : tables.UserId(connection, transaction, appId.Value, user.UserName);
                if (userId == null)
                    throw new ProviderException("The user '" + user.UserName + "' was not found.");
                // The new e-mail is not checked for uniqueness: with requiresUniqueEmail on,
                // SqlMembershipProvider rejects a duplicate with a ProviderException, while this
                // saves it.
                Execute(connection, transaction,
                    "UPDATE \"aspnet_Membership\" SET \"Email\" = @email, \"LoweredEmail\" = @loweredEmail, \"Comment\" = @comment, " +
                    "\"IsApproved\" = @approved, \"LastLoginDate\" = @login WHERE \"UserId\" = @id",
                    "email", email, "loweredEmail", email == null ? null : email.ToLowerInvariant(), "comment", user.Comment,
                    "approved", user.IsApproved, "login", user.LastLoginDate.ToUniversalTime(), "id", userId.Value);
                Execute(connection, transaction,
                    "UPDATE \"aspnet_Users\" SET \"LastActivityDate\" = @activity WHERE \"UserId\" = @id",
                    "activity", user.LastActivityDate.ToUniversalTime(), "id", userId.Value);
                transaction.Commit();
            }
        }

        /// <summary>
        /// False when the user is unknown, locked out or the old password is wrong (which counts
        /// as a failed attempt).
        /// </summary>
        public override bool ChangePassword(string username, string oldPassword, string newPassword)
        {
            if (string.IsNullOrEmpty(username) || oldPassword == null)
                return false;
            using (var connection = tables.Open())
            using (var transaction = connection.BeginTransaction())
            {
                bool isApproved;
                Guid? userId = CheckPassword(connection, transaction, username, oldPassword, out isApproved);
                if (userId == null)
                {
                    transaction.Commit();
                    return false;
                }
                // The new password is not checked against minRequiredPasswordLength or the
                // non-alphanumeric rule, and no ValidatingPassword event is raised;
                // SqlMembershipProvider throws ArgumentException for a password that is too short.
                SetPassword(connection, transaction, userId.Value, newPassword);
                transaction.Commit();
                return true;
            }
        }

        /// <summary>
        /// Replaces the password with a generated one and returns it (the application then passes
        /// it to ChangePassword as the old password). No password answer is asked for.
        /// </summary>
        public override string ResetPassword(string username, string answer)
        {
            if (!enablePasswordReset)
                throw new NotSupportedException("Password reset is not enabled (enablePasswordReset).");
            if (username == null)
                throw new ArgumentNullException("username");
            using (var connection = tables.Open())
            using (var transaction = connection.BeginTransaction())
            {
                Guid userId;
                bool isLockedOut;
                using (var command = tables.Command(connection, transaction,
                    "SELECT m.\"UserId\", m.\"IsLockedOut\" FROM \"aspnet_Membership\" m JOIN \"aspnet_Users\" u ON u.\"UserId\" = m.\"UserId\" " +
                    "JOIN \"aspnet_Applications\" a ON a.\"ApplicationId\" = u.\"ApplicationId\" " +
                    "WHERE a.\"LoweredApplicationName\" = @app AND u.\"LoweredUserName\" = @lowered FOR UPDATE OF m",
                    "app", applicationName.ToLowerInvariant(), "lowered", username.Trim().ToLowerInvariant()))
                using (var reader = command.ExecuteReader())
                {
                    if (!reader.Read())
                        throw new ProviderException("The user '" + username + "' was not found.");
                    userId = reader.GetGuid(0);
                    isLockedOut = reader.GetBoolean(1);
                }
                if (isLockedOut)
                    throw new MembershipPasswordException("The user '" + username + "' is locked out.");

                string newPassword = Membership.GeneratePassword(Math.Max(14, minRequiredPasswordLength), minRequiredNonAlphanumericCharacters);
                SetPassword(connection, transaction, userId, newPassword);
                transaction.Commit();
                return newPassword;
            }
        }

        public override bool UnlockUser(string userName)
        {
            if (string.IsNullOrEmpty(userName))
                return false;
            using (var connection = tables.Open())
            using (var command = tables.Command(connection, null,
                "UPDATE \"aspnet_Membership\" m SET \"IsLockedOut\" = false, \"LastLockoutDate\" = @never, " +
                "\"FailedPasswordAttemptCount\" = 0, \"FailedPasswordAttemptWindowStart\" = @never, " +
                "\"FailedPasswordAnswerAttemptCount\" = 0, \"FailedPasswordAnswerAttemptWindowStart\" = @never " +
                "FROM \"aspnet_Users\" u JOIN \"aspnet_Applications\" a ON a.\"ApplicationId\" = u.\"ApplicationId\" " +
                "WHERE u.\"UserId\" = m.\"UserId\" AND a.\"LoweredApplicationName\" = @app AND u.\"LoweredUserName\" = @lowered",
                "never", NoDateUtc, "app", applicationName.ToLowerInvariant(), "lowered", userName.Trim().ToLowerInvariant()))
            {
                return command.ExecuteNonQuery() > 0;
            }
        }

        public override bool ChangePasswordQuestionAndAnswer(string username, string password, string newPasswordQuestion, string newPasswordAnswer)
        {
            throw new NotSupportedException();
        }

        public override string GetPassword(string username, string answer)
        {
            throw new NotSupportedException("Passwords are stored hashed and cannot be retrieved.");
        }

        public override bool DeleteUser(string username, bool deleteAllRelatedData)
        {
            throw new NotSupportedException();
        }

        public override MembershipUserCollection GetAllUsers(int pageIndex, int pageSize, out int totalRecords)
        {
            throw new NotSupportedException();
        }

        public override int GetNumberOfUsersOnline()
        {
            throw new NotSupportedException();
        }

        public override MembershipUserCollection FindUsersByName(string usernameToMatch, int pageIndex, int pageSize, out int totalRecords)
        {
            throw new NotSupportedException();
        }

        public override MembershipUserCollection FindUsersByEmail(string emailToMatch, int pageIndex, int pageSize, out int totalRecords)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Checks a password of a user of this application, with the row locked for the
        /// transaction. Returns the UserId when the password is right and the user isn't locked
        /// out, else null. A wrong password counts against maxInvalidPasswordAttempts within
        /// passwordAttemptWindow minutes (the count restarts when the window has passed) and
        /// locks the user out when it is reached; a right one clears the count.
        /// </summary>
        private Guid? CheckPassword(NpgsqlConnection connection, NpgsqlTransaction transaction, string username, string password, out bool isApproved)
        {
            isApproved = false;
            Guid userId;
            string storedHash, salt;
            bool isLockedOut;
            int failedCount;
            DateTime windowStart;
            using (var command = tables.Command(connection, transaction,
                "SELECT m.\"UserId\", m.\"Password\", m.\"PasswordSalt\", m.\"IsApproved\", m.\"IsLockedOut\", " +
                "m.\"FailedPasswordAttemptCount\", m.\"FailedPasswordAttemptWindowStart\" " +
                "FROM \"aspnet_Membership\" m JOIN \"aspnet_Users\" u ON u.\"UserId\" = m.\"UserId\" " +
                "JOIN \"aspnet_Applications\" a ON a.\"ApplicationId\" = u.\"ApplicationId\" " +
                "WHERE a.\"LoweredApplicationName\" = @app AND u.\"LoweredUserName\" = @lowered FOR UPDATE OF m",
                "app", applicationName.ToLowerInvariant(), "lowered", username.Trim().ToLowerInvariant()))
            using (var reader = command.ExecuteReader())
            {
                if (!reader.Read())
                    return null;
                userId = reader.GetGuid(0);
                storedHash = reader.GetString(1);
                salt = reader.GetString(2);
                isApproved = reader.GetBoolean(3);
                isLockedOut = reader.GetBoolean(4);
                failedCount = reader.GetInt32(5);
                windowStart = DateTime.SpecifyKind(reader.GetDateTime(6), DateTimeKind.Utc);
            }
            if (isLockedOut)
                return null;

            DateTime now = NowUtc();
            // The row's PasswordFormat column is never read: every stored value is compared as
            // this PBKDF2 hash. SqlMembershipProvider encodes the entered password according to
            // each row's own format, so rows it wrote in Clear or Encrypted form, or with its own
            // hashing, never match here.
            if (Hash(password, salt) == storedHash)
            {
                if (failedCount > 0)
                    Execute(connection, transaction,
                        "UPDATE \"aspnet_Membership\" SET \"FailedPasswordAttemptCount\" = 0, \"FailedPasswordAttemptWindowStart\" = @never WHERE \"UserId\" = @id",
                        "never", NoDateUtc, "id", userId);
                return userId;
            }

            if (failedCount == 0 || now > windowStart.AddMinutes(passwordAttemptWindow))
            {
                failedCount = 1;
                windowStart = now;
            }
            else
            {
                failedCount++;
            }
            bool lockOut = failedCount >= maxInvalidPasswordAttempts;
            Execute(connection, transaction,
                "UPDATE \"aspnet_Membership\" SET \"FailedPasswordAttemptCount\" = @count, \"FailedPasswordAttemptWindowStart\" = @start, " +
                "\"IsLockedOut\" = @locked, \"LastLockoutDate\" = CASE WHEN @locked THEN @now ELSE \"LastLockoutDate\" END WHERE \"UserId\" = @id",
                "count", failedCount, "start", windowStart, "locked", lockOut, "now", now, "id", userId);
            return null;
        }

        /// <summary>The length and non-alphanumeric rules.</summary>
        private bool IsAcceptablePassword(string password)
        {
            if (password.Length < minRequiredPasswordLength)
                return false;
            return password.Count(c => !char.IsLetterOrDigit(c)) >= minRequiredNonAlphanumericCharacters;
        }

        private void SetPassword(NpgsqlConnection connection, NpgsqlTransaction transaction, Guid userId, string newPassword)
        {
            string salt = NewSalt();
            Execute(connection, transaction,
                "UPDATE \"aspnet_Membership\" SET \"Password\" = @password, \"PasswordSalt\" = @salt, \"PasswordFormat\" = 1, " +
                "\"LastPasswordChangedDate\" = @now WHERE \"UserId\" = @id",
                "password", Hash(newPassword, salt), "salt", salt, "now", NowUtc(), "id", userId);
        }

        private MembershipUser ReadUser(NpgsqlConnection connection, string sql, params object[] parameters)
        {
            using (var command = tables.Command(connection, null, sql, parameters))
            using (var reader = command.ExecuteReader())
            {
                if (!reader.Read())
                    return null;
                return new MembershipUser(
                    Name,
                    reader.GetString(1),
                    reader.GetGuid(0),
                    reader.IsDBNull(2) ? null : reader.GetString(2),
                    reader.IsDBNull(3) ? null : reader.GetString(3),
                    reader.IsDBNull(4) ? null : reader.GetString(4),
                    reader.GetBoolean(5),
                    reader.GetBoolean(6),
                    Local(reader.GetDateTime(7)),
                    Local(reader.GetDateTime(8)),
                    Local(reader.GetDateTime(9)),
                    Local(reader.GetDateTime(10)),
                    Local(reader.GetDateTime(11)));
            }
        }

        private void Execute(NpgsqlConnection connection, NpgsqlTransaction transaction, string sql, params object[] parameters)
        {
            using (var command = tables.Command(connection, transaction, sql, parameters))
                command.ExecuteNonQuery();
        }

        private bool Exists(NpgsqlConnection connection, NpgsqlTransaction transaction, string sql, params object[] parameters)
        {
            using (var command = tables.Command(connection, transaction, sql, parameters))
                return command.ExecuteScalar() != null;
        }

        private static string NewSalt()
        {
            var salt = new byte[SaltBytes];
            using (var random = RandomNumberGenerator.Create())
                random.GetBytes(salt);
            return Convert.ToBase64String(salt);
        }

        /// <summary>PBKDF2-HMAC-SHA256 of the UTF-8 password with the salt, base64.</summary>
        private static string Hash(string password, string salt)
        {
            using (var pbkdf2 = new Rfc2898DeriveBytes(Encoding.UTF8.GetBytes(password), Convert.FromBase64String(salt),
                HashIterations, HashAlgorithmName.SHA256))
            {
                return Convert.ToBase64String(pbkdf2.GetBytes(HashBytes));
            }
        }

        /// <summary>Now in UTC, to the microsecond the timestamp columns keep.</summary>
        private static DateTime NowUtc()
        {
            DateTime now = DateTime.UtcNow;
            return new DateTime(now.Ticks - now.Ticks % 10, DateTimeKind.Utc);
        }

        private static DateTime Local(DateTime storedUtc)
        {
            return DateTime.SpecifyKind(storedUtc, DateTimeKind.Utc).ToLocalTime();
        }
    }
}
