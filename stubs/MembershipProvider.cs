// Stand-in for SQL Server's membership database (SqlMembershipProvider), which cannot be had here.
// A membership provider, registered in Web.config, that keeps the users of the account pages in
// table `usuarios` of the main database (MyConnectionString), through the OLE DB stand-in, with
// salted PBKDF2 hashes of the passwords. It implements only what the Login, CreateUserWizard and
// ChangePassword controls call; everything else throws NotSupportedException.
using System;
using System.Configuration;
using System.Data;
using System.Data.OleDb;
using System.Security.Cryptography;
using System.Web.Security;

namespace WSV001
{
    public class MariaDbMembershipProvider : MembershipProvider
    {
        static readonly string MyConnectionString = ConfigurationManager.ConnectionStrings["MyConnectionString"].ConnectionString;

        public override bool RequiresQuestionAndAnswer { get { return false; } }

        // Read for the controls' message on a refused password: the stand-in asks nothing of one.
        public override int MinRequiredPasswordLength { get { return 1; } }
        public override int MinRequiredNonAlphanumericCharacters { get { return 0; } }

        /// <summary>
        /// Unlike SqlMembershipProvider, which checks the password against its length and strength
        /// settings and stores isApproved and the question and answer, this stub ignores those
        /// arguments. It reports only Success or DuplicateUserName.
        /// </summary>
        public override MembershipUser CreateUser(string username, string password, string email, string passwordQuestion, string passwordAnswer, bool isApproved, object providerUserKey, out MembershipCreateStatus status)
        {
            Rfc2898DeriveBytes hash = new Rfc2898DeriveBytes(password, 16, 10000);
            try
            {
                Ejecuta("insert into usuarios (usuario, email, sal, clave, fecha_cre) values (?, ?, ?, ?, now())",
                    username, email, Convert.ToBase64String(hash.Salt), Convert.ToBase64String(hash.GetBytes(32)));
            }
            catch (Exception ex) when (ex.Message.Contains("Duplicate entry"))
            {
                status = MembershipCreateStatus.DuplicateUserName;
                return null;
            }
            status = MembershipCreateStatus.Success;
            return GetUser(username, false);
        }

        /// <summary>
        /// Only the hash is compared here, whereas SqlMembershipProvider also refuses unapproved or
        /// locked-out users and counts failed attempts.
        /// </summary>
        public override bool ValidateUser(string username, string password)
        {
            DataTable t = Lee("select sal, clave from usuarios where usuario = ?", username);
            return t.Rows.Count == 1 && (string)t.Rows[0]["clave"] == Convert.ToBase64String(
                new Rfc2898DeriveBytes(password, Convert.FromBase64String((string)t.Rows[0]["sal"]), 10000).GetBytes(32));
        }

        /// <summary>
        /// The new password goes through no length or strength check here, whereas
        /// SqlMembershipProvider throws ArgumentException for one that is too short.
        /// </summary>
        public override bool ChangePassword(string username, string oldPassword, string newPassword)
        {
            if (!ValidateUser(username, oldPassword)) return false;
            Rfc2898DeriveBytes hash = new Rfc2898DeriveBytes(newPassword, 16, 10000);
            Ejecuta("update usuarios set sal = ?, clave = ? where usuario = ?",
                Convert.ToBase64String(hash.Salt), Convert.ToBase64String(hash.GetBytes(32)), username);
            return true;
        }

        /// <summary>
        /// userIsOnline is ignored and no activity date is updated. The user always comes back
        /// approved and not locked out, with every date set to its creation time.
        /// </summary>
        public override MembershipUser GetUser(string username, bool userIsOnline)
        {
            DataTable t = Lee("select usuario, email, fecha_cre from usuarios where usuario = ?", username);
            if (t.Rows.Count == 0) return null;
            DataRow r = t.Rows[0];
            DateTime creado = (DateTime)r["fecha_cre"];
            return new MembershipUser(Name, (string)r["usuario"], r["usuario"], r["email"] as string, null, null,
                true, false, creado, creado, creado, creado, DateTime.MinValue);
        }

        static void Ejecuta(string sql, params object[] valores)
        {
            using (OleDbConnection cn = new OleDbConnection(MyConnectionString))
            {
                cn.Open();
                Comando(cn, sql, valores).ExecuteNonQuery();
            }
        }

        static DataTable Lee(string sql, params object[] valores)
        {
            using (OleDbConnection cn = new OleDbConnection(MyConnectionString))
            {
                cn.Open();
                DataTable t = new DataTable();
                new OleDbDataAdapter { SelectCommand = Comando(cn, sql, valores) }.Fill(t);
                return t;
            }
        }

        static OleDbCommand Comando(OleDbConnection cn, string sql, object[] valores)
        {
            OleDbCommand cmd = cn.CreateCommand();
            cmd.CommandText = sql;
            foreach (object v in valores) cmd.Parameters.AddWithValue("?", v);
            return cmd;
        }

        public override string ApplicationName { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
        public override bool EnablePasswordRetrieval { get { throw new NotSupportedException(); } }
        public override bool EnablePasswordReset { get { throw new NotSupportedException(); } }
        public override int MaxInvalidPasswordAttempts { get { throw new NotSupportedException(); } }
        public override int PasswordAttemptWindow { get { throw new NotSupportedException(); } }
        public override bool RequiresUniqueEmail { get { throw new NotSupportedException(); } }
        public override MembershipPasswordFormat PasswordFormat { get { throw new NotSupportedException(); } }
        public override string PasswordStrengthRegularExpression { get { throw new NotSupportedException(); } }
        public override bool ChangePasswordQuestionAndAnswer(string username, string password, string newPasswordQuestion, string newPasswordAnswer) { throw new NotSupportedException(); }
        public override string GetPassword(string username, string answer) { throw new NotSupportedException(); }
        public override string ResetPassword(string username, string answer) { throw new NotSupportedException(); }
        public override void UpdateUser(MembershipUser user) { throw new NotSupportedException(); }
        public override bool UnlockUser(string userName) { throw new NotSupportedException(); }
        public override MembershipUser GetUser(object providerUserKey, bool userIsOnline) { throw new NotSupportedException(); }
        public override string GetUserNameByEmail(string email) { throw new NotSupportedException(); }
        public override bool DeleteUser(string username, bool deleteAllRelatedData) { throw new NotSupportedException(); }
        public override MembershipUserCollection GetAllUsers(int pageIndex, int pageSize, out int totalRecords) { throw new NotSupportedException(); }
        public override int GetNumberOfUsersOnline() { throw new NotSupportedException(); }
        public override MembershipUserCollection FindUsersByName(string usernameToMatch, int pageIndex, int pageSize, out int totalRecords) { throw new NotSupportedException(); }
        public override MembershipUserCollection FindUsersByEmail(string emailToMatch, int pageIndex, int pageSize, out int totalRecords) { throw new NotSupportedException(); }
    }
}
