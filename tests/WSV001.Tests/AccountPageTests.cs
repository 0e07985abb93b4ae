/*
 * Tests the register, login and change-password pages end to end against the running site named by
 * SiteUrl, posting their Web Forms the way a browser would. Navegador keeps cookies between
 * requests and does not follow redirects, so a test can read the 302 and its Location header and
 * then choose the next page itself. Post first fetches the page to get its view state and event
 * validation, then sends them back along with the named fields. Nuevo deletes a test user's row
 * beforehand, so each run registers a fresh name.
 */
using System;
using System.Configuration;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using Xunit;

namespace WSV001.Tests
{
    /// <summary>The account pages, driven over HTTP on the started site (appSetting SiteUrl).</summary>
    public class AccountPageTests
    {
        /// <summary>
        /// Prefixes of the form field names that the RegisterUser wizard step, the LoginUser
        /// control and the ChangeUserPassword control render; a posted field name is the prefix
        /// followed by the inner control id, as in LoginUser$UserName.
        /// </summary>
        const string Alta = "RegisterUser$ctl02$", Entrada = "LoginUser$", Cambio = "ChangeUserPassword$ChangePasswordContainerID$";

        /// <summary>A browser: keeps its cookies, posts a page's form back with its hidden fields.</summary>
        class Navegador
        {
            /// <summary>
            /// Shared by every request of one Navegador, so the sign-in cookie set by registering
            /// or logging in is sent on later requests; a new Navegador starts signed out.
            /// </summary>
            readonly CookieContainer cookies = new CookieContainer();
            /// <summary>
            /// Estado, Destino and Texto hold the last response only: its status code, its Location
            /// header (null when there is none) and its body.
            /// </summary>
            public int Estado;
            public string Destino, Texto;

            public Navegador Get(string pagina, string cuerpo = null)
            {
                // A relative pagina such as "Account/Login.aspx" is resolved against SiteUrl, so
                // SiteUrl needs a trailing slash if it carries a path.
                var req = (HttpWebRequest)WebRequest.Create(new Uri(new Uri(ConfigurationManager.AppSettings["SiteUrl"]), pagina));
                req.CookieContainer = cookies;
                // The test asserts on the 302 and reads Destino itself, so the redirect must not
                // be followed here.
                req.AllowAutoRedirect = false;
                if (cuerpo != null)
                {
                    req.Method = "POST";
                    req.ContentType = "application/x-www-form-urlencoded";
                    using (var w = new StreamWriter(req.GetRequestStream())) w.Write(cuerpo);
                }
                HttpWebResponse resp;
                // GetResponse throws on 4xx and 5xx statuses; taking the response from the
                // exception lets a test see those statuses too. A failure with no response at all,
                // such as a refused connection, still throws.
                try { resp = (HttpWebResponse)req.GetResponse(); }
                catch (WebException ex) when (ex.Response != null) { resp = (HttpWebResponse)ex.Response; }
                using (resp)
                using (var r = new StreamReader(resp.GetResponseStream()))
                {
                    Estado = (int)resp.StatusCode;
                    Destino = resp.Headers["Location"];
                    Texto = r.ReadToEnd();
                }
                return this;
            }

            public Navegador Post(string pagina, params string[] campos)
            {
                // A postback without the page's current __VIEWSTATE and __EVENTVALIDATION is
                // refused by Web Forms, so the form is fetched first. The cookies from that GET
                // also go with the POST.
                Get(pagina);
                var cuerpo = new StringBuilder();
                // The pattern expects the attributes in the order name, id, value, as Web Forms
                // renders its hidden fields; any other order would leave them out of the body.
                foreach (Match m in Regex.Matches(Texto, "name=\"(__VIEWSTATE|__EVENTVALIDATION)\" id=\"[^\"]*\" value=\"([^\"]*)\""))
                    cuerpo.Append(m.Groups[1].Value + "=" + Uri.EscapeDataString(m.Groups[2].Value) + "&");
                // campos alternates field name and value, so an odd count throws
                // IndexOutOfRangeException on the last name.
                for (int i = 0; i < campos.Length; i += 2)
                    cuerpo.Append(Uri.EscapeDataString(campos[i]) + "=" + Uri.EscapeDataString(campos[i + 1]) + "&");
                return Get(pagina, cuerpo.ToString());
            }

            public Navegador Registra(string usuario, string clave, string confirmacion) =>
                Post("Account/Register.aspx", Alta + "UserName", usuario, Alta + "Email", usuario + "@example.com",
                    Alta + "Password", clave, Alta + "ConfirmPassword", confirmacion,
                    "RegisterUser$CustomNavigationTemplateContainerID0$StepNextButtonButton", "Create User");

            public Navegador Entra(string usuario, string clave) =>
                Post("Account/Login.aspx", Entrada + "UserName", usuario, Entrada + "Password", clave, Entrada + "LoginButton", "Log In");

            /// <summary>
            /// The change-password page answering 200 is taken as signed in; any other status, such
            /// as a redirect to the login page, counts as signed out.
            /// </summary>
            public bool Firmado => Get("Account/ChangePassword.aspx").Estado == 200;
        }

        static string Nuevo(string usuario)
        {
            // The name is pasted into the SQL, so it must contain no quote; only the fixed names
            // of these tests are passed.
            Db.Exec("delete from usuarios where usuario = '" + usuario + "'");
            return usuario;
        }

        [Fact]
        public void Registering_creates_the_user_signs_in_and_goes_on_and_refuses_a_taken_name_or_a_wrong_confirmation()
        {
            string u = Nuevo("prueba8a");
            var b = new Navegador().Registra(u, "clave1", "clave1");
            // A successful registration answers with a redirect, and following it must reach a
            // page that contains WSVP.
            Assert.Equal(302, b.Estado);
            Assert.Equal(200, b.Get(b.Destino).Estado);
            Assert.Contains("WSVP", b.Texto);
            Assert.True(b.Firmado);
            Assert.NotEqual("clave1", Db.Scalar("select clave from usuarios where usuario = '" + u + "'"));
            // The upper-case form of an existing name must count as taken, so this passes only if
            // the database compares usuario without regard to case.
            Assert.Contains("Please enter a different user name.", new Navegador().Registra(u.ToUpper(), "otra1", "otra1").Texto);
            Nuevo("prueba8b");
            Assert.Contains("The Password and Confirmation Password must match.", new Navegador().Registra("prueba8b", "otra1", "otra2").Texto);
            // The control rejects a confirmation that does not match before the provider is
            // called, so no row is written; count(*) comes back from MySqlConnector as long, hence
            // 0L.
            Assert.Equal(0L, Db.Scalar("select count(*) from usuarios where usuario = 'prueba8b'"));
        }

        [Fact]
        public void Logging_in_takes_the_right_password_and_refuses_a_wrong_one()
        {
            string u = Nuevo("prueba8c");
            new Navegador().Registra(u, "clave1", "clave1");
            var b = new Navegador().Entra(u, "clave2");
            Assert.Contains("Your login attempt was not successful.", b.Texto);
            Assert.False(b.Firmado);
            Assert.Equal(302, b.Entra(u, "clave1").Estado);
            Assert.True(b.Firmado);
        }

        [Fact]
        public void Changing_the_password_lands_on_its_success_page_and_only_the_new_one_logs_in()
        {
            string u = Nuevo("prueba8d");
            var b = new Navegador().Registra(u, "clave1", "clave1");
            // This Navegador is still signed in from registering. Landing on
            // ChangePasswordSuccess.aspx depends on the control redirecting to SuccessPageUrl
            // after the change.
            b.Post("Account/ChangePassword.aspx", Cambio + "CurrentPassword", "clave1", Cambio + "NewPassword", "clave2",
                Cambio + "ConfirmNewPassword", "clave2", Cambio + "ChangePasswordPushButton", "Change Password");
            Assert.EndsWith("/Account/ChangePasswordSuccess.aspx", b.Destino);
            Assert.False(new Navegador().Entra(u, "clave1").Firmado);
            Assert.True(new Navegador().Entra(u, "clave2").Firmado);
        }
    }
}
