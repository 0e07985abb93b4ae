/*
 * Exercises the framing and session handshake of WSVP.EnviarDoc. A request is a JSON body between
 * '@' and '%', and replies come back wrapped the same way. Tests that touch the database first
 * reseed it from handshake.sql, where salesperson '01' has a session row and '99' has none.
 * Command "11" stamps fecha_temp_2003c from the LFecha_DB procedure and logs the body, while "20"
 * advances fecha_ult_2003c. A missing delimiter, a body that is not JSON, and an empty or null
 * body each get their own fixed answer.
 */
using System;
using Xunit;

namespace WSV001.Tests
{
    public class HandshakeTests
    {
        /// <summary>
        /// Builds a framed request for company CA01. The default tipo "XX" is one that the open
        /// test expects to end in the not-understood text after the handshake.
        /// </summary>
        static string Send(string cmd, string vendedor = "01", string tipo = "XX")
        {
            return new WSVP().EnviarDoc("@{\"cmd\":\"" + cmd + "\",\"tipo\":\"" + tipo + "\",\"compania\":\"CA01\",\"vendedor\":\"" + vendedor + "\"}%");
        }

        /// <summary>
        /// Covers three frames: an empty one, one missing the leading '@' (leading spaces do not
        /// stand in for it), and one missing the trailing '%'. All three get the same fixed reply,
        /// which is wrapped but is not JSON.
        /// </summary>
        [Theory]
        [InlineData("")]
        [InlineData("  {\"cmd\":\"11\"}%")]
        [InlineData("@{\"cmd\":\"11\"}")]
        public void A_frame_without_its_delimiters_is_not_understood(string frame)
        {
            Assert.Equal("@01#No Entiende Esta Trama%", new WSVP().EnviarDoc(frame));
        }

        [Fact]
        public void Opening_stamps_the_session_logs_the_request_and_goes_on_to_the_dispatch()
        {
            Db.Seed("handshake.sql");
            // The reply answers "01" with the not-understood text for tipo "XX", yet the session
            // row and the log row are still written, so the handshake ran before the type was
            // rejected.
            string reply = Send("11");
            Assert.Contains("\"respuesta\":\"01\"", reply);
            Assert.Contains("No Entiende Esta Trama", reply);
            var row = Db.Query("select * from reg2003c where vendedor_2003c = '01'").Rows[0];
            // fecha_temp only has to fall within the last five minutes, fecha_ult is still
            // 2024-01-01 after an open, and the logged trama is the body without '@' and '%'.
            Assert.True((DateTime)row["fecha_temp_2003c"] > DateTime.Now.AddMinutes(-5));
            Assert.Equal(new DateTime(2024, 1, 1), row["fecha_ult_2003c"]);
            Assert.Equal("{\"cmd\":\"11\",\"tipo\":\"XX\",\"compania\":\"CA01\",\"vendedor\":\"01\"}",
                Db.Scalar("select trama_2003d from reg2003d where vendedor_2003d = '01'"));
        }

        [Fact]
        public void Closing_promotes_the_session_date()
        {
            Db.Seed("handshake.sql");
            Assert.Contains("\"respuesta\":\"00\"", Send("20"));
            // Closing answers "00" and sets fecha_ult_2003c to the fixed 2024-01-02, not to today.
            Assert.Equal(new DateTime(2024, 1, 2), Db.Scalar("select fecha_ult_2003c from reg2003c where vendedor_2003c = '01'"));
            // A second close changes no value, but the row still matches: not refused.
            Assert.Contains("\"respuesta\":\"00\"", Send("20"));
        }

        [Fact]
        public void A_salesperson_without_a_session_row_is_refused_and_nothing_is_stamped()
        {
            Db.Seed("handshake.sql");
            // Salesperson '99' has no reg2003c row, so the open is refused with "01" and 'No Tiene
            // Permiso', and no reg2003d log row appears for '99'.
            string reply = Send("11", "99");
            Assert.Contains("\"respuesta\":\"01\"", reply);
            Assert.Contains("No Tiene Permiso", reply);
            Assert.Equal(0L, Db.Scalar("select count(*) from reg2003d where vendedor_2003d = '99'"));
        }

        [Fact]
        public void A_body_that_is_not_json_answers_30()
        {
            Assert.Contains("\"respuesta\":\"30\"", new WSVP().EnviarDoc("@not json%"));
        }

        [Theory]
        [InlineData("@%")]
        [InlineData("@null%")]
        public void An_empty_or_null_body_answers_30(string frame)
        {
            // Both "@%" and "@null%" get the same "30" as a non-JSON body.
            Assert.Contains("\"respuesta\":\"30\"", new WSVP().EnviarDoc(frame));
        }

        [Fact]
        public void The_session_date_comes_from_the_database_procedure()
        {
            Db.Seed("handshake.sql");
            // Swaps LFecha_DB for one returning a fixed datetime so the stamp can be compared
            // exactly. The finally restores a NOW()-based procedure even if Send throws, so later
            // tests see the clock again.
            Db.Exec("DROP PROCEDURE LFecha_DB; CREATE PROCEDURE LFecha_DB() SELECT CAST('2031-02-03 04:05:06' AS DATETIME)");
            try
            {
                Send("11");
            }
            finally
            {
                Db.Exec("DROP PROCEDURE LFecha_DB; CREATE PROCEDURE LFecha_DB() SELECT NOW()");
            }
            Assert.Equal(new DateTime(2031, 2, 3, 4, 5, 6), Db.Scalar("select fecha_temp_2003c from reg2003c where vendedor_2003c = '01'"));
        }
    }
}
