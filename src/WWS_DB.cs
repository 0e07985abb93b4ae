/*
 * Connects a web service to a SQL Server database through OleDb, using the connection string held
 * in class fields. It builds a settings object and handles a session handshake that records and
 * reads back per-vendor dates in reg2003c. Other methods read or update per-subsystem dates in
 * reg0403, fetch the server's clock, and run a one-time device activation against reg0601. Every
 * SQL statement uses positional '?' placeholders, and several methods reuse the shared MySQL field
 * for their query text. Replies are built by Pasa_Respuesta_C or Pasa_Respuesta_P; the activation
 * reply is wrapped as '@' + JSON + '%'.
 */
using System;
using System.Globalization;
using System.Data;
using System.Data.OleDb;
using System.Linq;
using System.Runtime.Remoting.Messaging;
using System.Web;
using System.Web.Services.Description;
using System.Net.NetworkInformation;
using Newtonsoft.Json;


namespace WSV001
{
    public partial class WWS_DB
    {
        /// <summary>
        /// Builds the global settings object. It first reads the first line of the admin config
        /// file in MyWelratecTemp and takes its first '|'-separated field as MyPATH, which also
        /// updates the shared field for other callers.
        /// </summary>
        public E_VGlobales LLena_EVGlobales()
        {
            GEN_19N.Lib_19N jj_lib = new GEN_19N.Lib_19N();

            string jj_Linea = "";
            // LeeFile fills jj_Linea through the ref argument; the string starts empty so that
            // Split below always has a string to work on.
            jj_lib.LeeFile((MyWelratecTemp + "cf_welratec_V19N_ADM.txt"), ref jj_Linea);

            string[] jj_apunt = jj_Linea.Split('|');

            // If the line holds no '|', the whole trimmed line becomes MyPATH; an empty line gives
            // an empty path.
            MyPATH = jj_apunt[0].ToString().Trim();

            // Apart from the fixed literals, every value is copied from class fields at call time,
            // so the fields must be set before this runs.
            E_VGlobales rr_EVGlobales = new E_VGlobales();
            rr_EVGlobales.MyDB = aa_MyDB;
            rr_EVGlobales.dbase_driver = ("SQLServer");
            rr_EVGlobales.ConnectionString_01 = (MyConnectionString);
            rr_EVGlobales.ConnectionString_02 = ("");
            rr_EVGlobales.ConnectionString_PG_01 = ("");
            rr_EVGlobales.ConnectionString_PG_02 = ("");
            rr_EVGlobales.Maquina = (System.Environment.MachineName);
            rr_EVGlobales.Sistema = (MySistema);
            rr_EVGlobales.User = ("");
            rr_EVGlobales.Password = ("");

            rr_EVGlobales.Correo = ("mailer@mail.example");
            rr_EVGlobales.PasswordCorreo = ("<MAIL_PASSWORD>");
            rr_EVGlobales.Host = ("smtp.gmail.com");

            rr_EVGlobales.Path = (MyPATH);
            rr_EVGlobales.Path_Rp = (MyPATH_Rp);
            rr_EVGlobales.Path_QjmTemp = (MyWelratecTemp);
            rr_EVGlobales.Server = ("10.10.100.133");
            rr_EVGlobales.DBconection = ("");
            rr_EVGlobales.DataBase = ("");
            rr_EVGlobales.Compania = (MyCompania);
            rr_EVGlobales.Fecha_graba = ("ymd");
            rr_EVGlobales.fecha_lee = ("mdy");
            rr_EVGlobales.Title = (MyTitle);
            rr_EVGlobales.TituloPantalla = (MyTituloPantalla);
            rr_EVGlobales.FormatIC = ("");
            rr_EVGlobales.FormatIN = ("");
            rr_EVGlobales.FormatDC = ("");
            rr_EVGlobales.FormatDN = ("");
            rr_EVGlobales.Usuario = ("");

            rr_EVGlobales.UserDB = ("dbuser");
            rr_EVGlobales.PasswordDB = ("<DB_PASSWORD>");

            rr_EVGlobales.FileLocal = ("");
            rr_EVGlobales.String_Temp_table = ("");
            rr_EVGlobales.String_Temp_index = ("");
            rr_EVGlobales.MonedaL = ("");

            rr_EVGlobales.compania_descr = ("");
            rr_EVGlobales.TipoConnection = ("OSU");
            rr_EVGlobales.ConnectionTimeout = (15);
            rr_EVGlobales.DBCommandTimeout = (300);
            rr_EVGlobales.CmdCommandTimeout = (300);
            rr_EVGlobales.TipoQuery = ("o");
            rr_EVGlobales.UProcAlmacenados = ("p");
            rr_EVGlobales.SInsert = SInsert;
            rr_EVGlobales.SDuplicate = SDuplicate;
            rr_EVGlobales.SLock = SLock;
            rr_EVGlobales.SDeadLock = SDeadLock;

            // ReadUncommitted is the default, and the third character of TipoConnection can
            // override it. With "OSU" the character is 'U', which keeps ReadUncommitted; a value
            // of two characters or fewer, or an unlisted letter, also keeps the default.
            rr_EVGlobales.IsolationLevel = System.Data.IsolationLevel.ReadUncommitted;
            if (rr_EVGlobales.TipoConnection.Length > 2)
            {
                switch (rr_EVGlobales.TipoConnection[2])
                {
                    case ('H'):
                        {
                            rr_EVGlobales.IsolationLevel = System.Data.IsolationLevel.Chaos; break;
                        }
                    case ('C'):
                        {
                            rr_EVGlobales.IsolationLevel = System.Data.IsolationLevel.ReadCommitted; break;
                        }
                    case ('U'):
                        {
                            rr_EVGlobales.IsolationLevel = System.Data.IsolationLevel.ReadUncommitted; break;
                        }
                    case ('R'):
                        {
                            rr_EVGlobales.IsolationLevel = System.Data.IsolationLevel.RepeatableRead; break;
                        }
                    case ('S'):
                        {
                            rr_EVGlobales.IsolationLevel = System.Data.IsolationLevel.Serializable; break;
                        }
                    case ('P'):
                        {
                            rr_EVGlobales.IsolationLevel = System.Data.IsolationLevel.Unspecified; break;
                        }
                }
            }
            rr_EVGlobales.FDec = (MyFDec);
            rr_EVGlobales.Char_esp = (aa_Char_esp);

            return rr_EVGlobales;
        }

        /// <summary>
        /// Returns an empty string on success, with rr_Fecha_Ult and rr_Fecha_Temp refreshed from
        /// reg2003c. Otherwise it returns the text Pasa_Respuesta_C placed in MyRp, and
        /// rr_ERespuesta is set as well. A cmd of "20" commits the previously recorded temp date as
        /// the last date; any other cmd records rr_Fecha_Temp as the new temp date and reads both
        /// dates back. Every call also tries to log the input in reg2003d inside the same
        /// transaction.
        /// </summary>
        public string IniciaConection(string ii_Entrada, ref System.DateTime rr_Fecha_Temp, ref System.DateTime rr_Fecha_Ult, ref E_Base rr_EBase, ref E_Respuesta rr_ERespuesta)
        {
            DataTable DT01 = new DataTable("DT01");
            OleDbDataAdapter DA01 = new OleDbDataAdapter();

            long MyReg = 0;

            string ExecString = ii_Entrada;
            string ii_trama = "";
            string MyRp = "";

            System.DateTime fecha_temp = rr_Fecha_Temp;

            E_Base rr_EB = new E_Base();

            try
            {
                // Deserialization of null or empty text yields null, so it is turned into an
                // exception to reach the same code-30 reply as malformed JSON.
                rr_EB = JsonConvert.DeserializeObject<E_Base>(ii_Entrada);
                if (rr_EB == null) throw new JsonException();
            }
            catch (Exception jj)
            {
                // rr_EBase is given an empty object so that callers never see the value they
                // passed in after a parse failure.
                rr_EBase = new E_Base();
                rr_ERespuesta = Pasa_Respuesta_C("30", "No Pudo Interpretar Trama De Base Iventario", ref MyRp);
                return MyRp;
            }
            rr_EBase = rr_EB;

            ii_trama = ExecString;

            // The logged input is capped at its first 59 characters, so a 100-character input is
            // stored as 59 characters.
            if (ii_trama.Length > 60) ii_trama = ii_trama.Substring(0, 59);

            // Under "20" the update copies the stored fecha_temp_2003c into fecha_ult_2003c; the
            // date passed in is not used by this statement.
            if (rr_EB.cmd == "20")
            {
                MySQL = "update reg2003c set";
                MySQL += " fecha_ult_2003c = fecha_temp_2003c ";
                MySQL += " where ";
                MySQL += "compania_2003c = ? and  ";
                MySQL += "vendedor_2003c = ?";
            }
            else
            {
                // The date is formatted with the invariant culture, so the digits and separators
                // in the SQL text do not depend on server locale settings.
                MySQL = "update reg2003c set";
                MySQL += " fecha_temp_2003c = '" + fecha_temp.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture) + "'";
                MySQL += " where ";
                MySQL += "compania_2003c = ? and  ";
                MySQL += "vendedor_2003c = ?";

            }

            try
            {
                using (OleDbConnection Cdb = new OleDbConnection(MyConnectionString))

                {
                    try
                    {
                        MyReg = 0;
                        Cdb.Open();
                        
                        // The update, the log insert and the read-back share one transaction, so
                        // nothing is committed unless one of the two Commit calls is reached.
                        System.Data.OleDb.OleDbTransaction Tran_ins = null;
                        Tran_ins = Cdb.BeginTransaction();

                        OleDbCommand Cmd = Cdb.CreateCommand();
                        Cmd.Transaction = Tran_ins;

                        try
                        {
                            Cmd.CommandText = MySQL;
                            Cmd.Parameters.Clear();
                            // OleDb binds parameters by position, not by name: the compania value
                            // must be added before vendedor to match the order of the '?' marks.
                            Cmd.Parameters.AddWithValue("@compania", rr_EB.compania ?? "");
                            Cmd.Parameters.AddWithValue("@vendedor", rr_EB.vendedor ?? "");

                            MyReg = Cmd.ExecuteNonQuery();

                            // Zero affected rows means no reg2003c row exists for this compania
                            // and vendedor pair; the method returns without committing, so nothing
                            // is written.
                            if (MyReg <= 0)
                            {
                                rr_ERespuesta = Pasa_Respuesta_C("01", "No Tiene Permiso", ref MyRp);
                                return MyRp;
                            }

                            try
                            {
                                // The values are bound by position into reg2003d's columns:
                                // compania, vendedor, the temp date, then the truncated input.
                                MySQL = "insert reg2003d";
                                MySQL += " values (?,?,'";
                                MySQL += fecha_temp.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture) + "',?)";
                                Cmd.CommandText = MySQL;
                                Cmd.Parameters.Clear();
                                Cmd.Parameters.AddWithValue("@compania", rr_EB.compania ?? "");
                                Cmd.Parameters.AddWithValue("@vendedor", rr_EB.vendedor ?? "");
                                Cmd.Parameters.AddWithValue("@trama", ii_trama ?? "");

                                MyReg = Cmd.ExecuteNonQuery();

                            }
                            catch (Exception jj)
                            {

                            }

                            // For "20" the caller only needs confirmation, so the reply is the
                            // "00" OK text and the ref dates are left as they were passed in.
                            if (rr_EB.cmd == "20")
                            {
                                Tran_ins.Commit();

                                rr_ERespuesta = Pasa_Respuesta_C("00", "OK", ref MyRp);

                                return MyRp;
                            }
                            // Runs on the same command and transaction, so it reads the temp date
                            // just written before that write is committed.
                            MySQL = "select fecha_ult_2003c, fecha_temp_2003c ";
                            MySQL += " from reg2003c ";
                            MySQL += " where ";
                            MySQL += "compania_2003c = ? and  ";
                            MySQL += "vendedor_2003c = ?";
                            Cmd.CommandText = MySQL;
                            Cmd.Parameters.Clear();
                            Cmd.Parameters.AddWithValue("@compania", rr_EB.compania ?? "");
                            Cmd.Parameters.AddWithValue("@vendedor", rr_EB.vendedor ?? "");

                            DA01.SelectCommand = Cmd;
                            DA01.Fill(DT01);

                            long MyReg_L = DT01.Rows.Count;

                            if (MyReg_L <= 0)
                            {
                                rr_ERespuesta = Pasa_Respuesta_C("01", "No Tiene Permiso", ref MyRp);
                                return MyRp;
                            }

                            // Both casts assume non-null datetime columns; a DBNull lands in the
                            // catch below and returns a "01" reply without committing.
                            rr_Fecha_Ult = (DateTime)DT01.Rows[0]["fecha_ult_2003c"];
                            rr_Fecha_Temp = (DateTime)DT01.Rows[0]["fecha_temp_2003c"];


                            // The empty return distinguishes success from every error path, each
                            // of which returns non-empty reply text.
                            Tran_ins.Commit();

                            return "";
                        }
                        catch (Exception ex)
                        {
                            rr_ERespuesta = Pasa_Respuesta_C("01", ex.Message, ref MyRp);
                            return MyRp;
                        }
                    }

                    catch (Exception ex)
                    {
                        rr_ERespuesta = Pasa_Respuesta_C("01", ex.Message, ref MyRp);
                        return MyRp;
                    }

                }
            }
            catch (Exception ex)
            {
                rr_ERespuesta = Pasa_Respuesta_C("01", ex.Message, ref MyRp);
                return MyRp;
            }
        }
        /// <summary>
        /// Returns the first column of the first row from the LFecha_DB procedure. On no rows, a
        /// non-DateTime value or any failure, it falls back to this machine's DateTime.Now taken at
        /// the start of the call.
        /// </summary>
        public System.DateTime Lee_Fecha_Servidor()
        {
            DataTable DT01 = new DataTable("DT01");
            OleDbDataAdapter DA01 = new OleDbDataAdapter();

            long MyReg = 0;
            string MyRp = "";

            System.DateTime fecha_temp = DateTime.Now;
            System.DateTime fecha_temp_ret = DateTime.Now;

            try
            {
                using (OleDbConnection Cdb = new OleDbConnection(MyConnectionString))
                {
                    try
                    {
                        MyReg = 0;
                        Cdb.Open();

                        MyRp = "exec LFecha_DB ";


                        OleDbCommand Cmd = Cdb.CreateCommand();
                        Cmd.CommandText = MyRp;

                        DA01.SelectCommand = Cmd;
                        DA01.Fill(DT01);

                        long MyReg_L = DT01.Rows.Count;

                        if (MyReg_L <= 0)
                        {
                            return fecha_temp;

                        }
                        try
                        {
                            // The value is copied into fecha_temp only after the cast succeeds, so
                            // a failed cast still returns the local fallback time.
                            fecha_temp_ret = (DateTime)DT01.Rows[0][0];
                            fecha_temp = fecha_temp_ret;
                        }
                        catch (Exception ex)
                        {
                            return fecha_temp;

                        }


                        return fecha_temp;
                    }
                    catch (Exception ex)
                    {
                        return fecha_temp;

                    }
                }
            }
            catch (Exception ex)
            {
                return fecha_temp;

            }

        }
        /// <summary>
        /// Returns fecha_ult_0403 for the current MyCompania and the given subsystem. 1900-01-01
        /// serves as the result for a blank subsystem, a missing row or any database error.
        /// </summary>
        public System.DateTime L0403_UltFec(string ii_o_sistema)
        {
            DataTable DT01 = new DataTable("DT01");

            // The trim happens outside the try, so a null argument throws to the caller instead of
            // yielding the 1900 default.
            ii_o_sistema = ii_o_sistema.ToString().Trim();

            if (ii_o_sistema == "") return new DateTime(1900, 1, 1);


            try
            {
                using (OleDbConnection Cdb = new OleDbConnection(MyConnectionString))
                {
                    Cdb.Open();

                    string jj_SQL = "select fecha_ult_0403 " +
                    " from reg0403 " +
                    " where compania_0403 = ? " +
                    " and  o_sistema_0403  = ?";

                    OleDbCommand Cmd = Cdb.CreateCommand();
                    Cmd.CommandText = jj_SQL;
                    Cmd.Parameters.AddWithValue("@compania", MyCompania ?? "");
                    Cmd.Parameters.AddWithValue("@o_sistema", ii_o_sistema);

                    OleDbDataAdapter DA01 = new OleDbDataAdapter();
                    DA01.SelectCommand = Cmd;
                    DA01.Fill(DT01);

                    long MyReg = DT01.Rows.Count;

                    // When several rows match, only the first returned row is used.
                    if (MyReg <= 0) return new DateTime(1900, 1, 1);

                    int r = 0;

                    return (DateTime)DT01.Rows[r]["fecha_ult_0403"];
                }
            }
            catch (Exception jj)
            {


            }

            return new DateTime(1900, 1, 1);
        }


        /// <summary>
        /// Sets fecha_ult_0403 from ii_Fecha_Act and fecha_temp_0403 from ii_Fecha_Ult for
        /// MyCompania and the subsystem. Returns an empty string on success, "No Pudo Actualizarla"
        /// when no row matched, or an exception message.
        /// </summary>
        public string U0403_UltFec(string ii_o_sistema, System.DateTime ii_Fecha_Act, System.DateTime ii_Fecha_Ult)
        {
            ii_o_sistema = ii_o_sistema.ToString().Trim();

            try
            {
                using (OleDbConnection Cdb = new OleDbConnection(MyConnectionString))
                {
                    Cdb.Open();

                    System.Data.OleDb.OleDbTransaction Tran_ins = null;
                    Tran_ins = Cdb.BeginTransaction();

                    OleDbCommand Cmd = Cdb.CreateCommand();
                    Cmd.Transaction = Tran_ins;

                    string jj_SQL = "update reg0403 set ";
                    // Unlike the reg2003c statements, these dates are formatted with the current
                    // culture rather than the invariant culture.
                    jj_SQL += "fecha_ult_0403 = '" + ii_Fecha_Act.ToString("yyyy-MM-dd HH:mm:ss") + "', ";
                    jj_SQL += "fecha_temp_0403 = '" + ii_Fecha_Ult.ToString("yyyy-MM-dd HH:mm:ss") + "' ";
                    jj_SQL += " where compania_0403 = ? and ";
                    jj_SQL += " o_sistema_0403 = ?";

                    try
                    {
                        Cmd.CommandText = jj_SQL;
                        Cmd.Parameters.AddWithValue("@compania", MyCompania ?? "");
                        Cmd.Parameters.AddWithValue("@o_sistema", ii_o_sistema);
                        long MyReg = Cmd.ExecuteNonQuery();

                        // No matching row means nothing was written; the rollback is attempted
                        // before returning, and a failure of the rollback itself is swallowed.
                        if (MyReg <= 0)
                        {
                            try
                            {
                                Tran_ins.Rollback();
                            }
                            catch (Exception jj)
                            {

                            }
                            return "No Pudo Actualizarla";

                        }
                    }
                    catch (Exception ex)
                    {
                        try
                        {
                            Tran_ins.Rollback();
                        }
                        catch (Exception jj)
                        {

                        }

                        return ex.Message;
                    }
                    // Reached only when the update touched at least one row.
                    Tran_ins.Commit();

                    return "";
                }

            }
            catch (Exception jj)
            {
                return jj.Message;
            }
        }

        /// <summary>
        /// Lets a vendor register a device once. The vendor's reg0601 row must have statu 'A' and
        /// activa_auto 'X'. On success the serial from s_data is stored, activa_auto is blanked and
        /// ufecha is stamped, so a second call for the same vendor finds no row and gets the "02"
        /// refusal. Every reply, including errors, is serialized E_Respuesta wrapped as '@' + JSON
        /// + '%'.
        /// </summary>
        public string Lee_PC(E_Base ii_EBase,  string ii_Entrada, System.DateTime ii_Fecha_Act)
        {

            string MyRp = "";

            DataTable DT01 = new DataTable("DT01");

            E_Respuesta rr_ER = new E_Respuesta();

            string jj_Entrada = ii_Entrada.ToString().Trim();

            string trama = "";

            try
            {
                using (OleDbConnection Cdb = new OleDbConnection(MyConnectionString))
                {
                    Cdb.Open();

                    System.Data.OleDb.OleDbTransaction Tran_ins = null;
                    Tran_ins = Cdb.BeginTransaction();

                    OleDbCommand Cmd = Cdb.CreateCommand();
                    Cmd.Transaction = Tran_ins;

                    // The select runs inside the transaction that the later update uses, so the
                    // check and the update share one connection and transaction.
                    MySQL = "select activa_auto_0601 " +
                    " from reg0601 " +
                    " where compania_0601 = ? " +
                    " and  vendedor_0601 = ? " +
                    " and  statu_0601 = 'A' " +
                    " and  activa_auto_0601 = 'X'";

                    Cmd.CommandText = MySQL;
                    Cmd.Parameters.Clear();
                    Cmd.Parameters.AddWithValue("@compania", ii_EBase.compania ?? "");
                    Cmd.Parameters.AddWithValue("@vendedor", ii_EBase.vendedor ?? "");

                    OleDbDataAdapter DA01 = new OleDbDataAdapter();
                    DA01.SelectCommand = Cmd;
                    DA01.Fill(DT01);

                    long MyReg = DT01.Rows.Count;

                    // No row covers an unknown vendor, an inactive one or one already activated;
                    // all of these get the same "02" reply.
                    if (MyReg <= 0)
                    {
                        rr_ER = Pasa_Respuesta_P("02", "No Tiene Permiso Para Conectarse");

                        trama = "@" + JsonConvert.SerializeObject(rr_ER) + "%";

                        return trama;                        
                    }

                    int r = 0;

                    // The value is upper-cased and trimmed before the comparison, so a stored "x"
                    // or "X " also counts.
                    string MyData = DT01.Rows[r]["activa_auto_0601"].ToString().ToUpper().Trim();


                    if (MyData != "X")
                    {
                        rr_ER = Pasa_Respuesta_P("02", "No Tiene Permiso Para Conectarse");
                        trama = "@" + JsonConvert.SerializeObject(rr_ER) + "%";
                        return trama;
                    }

                    // getdate() takes the timestamp from the database server, not from
                    // ii_Fecha_Act, which this statement does not use.
                    MySQL = "update reg0601 set ";
                    MySQL += "serial_0601 = ?, ";
                    MySQL += "activa_auto_0601 = '', ";
                    MySQL += "ufecha_0601 = getdate() ";
                    MySQL += " where compania_0601 = ? and  vendedor_0601 = ?";

                    try
                    {
                        Cmd.CommandText = MySQL;
                        Cmd.Parameters.Clear();
                        Cmd.Parameters.AddWithValue("@serial", ii_EBase.s_data ?? "");
                        Cmd.Parameters.AddWithValue("@compania", ii_EBase.compania ?? "");
                        Cmd.Parameters.AddWithValue("@vendedor", ii_EBase.vendedor ?? "");
                        long MyRl = Cmd.ExecuteNonQuery();

                        // Zero rows updated is rolled back and answered with "01", the same reply
                        // used when the update throws.
                        if (MyRl <= 0)
                        {
                            try
                            {
                                Tran_ins.Rollback();
                            }
                            catch (Exception jj)
                            {

                            }

                            rr_ER = Pasa_Respuesta_C("01", "No Pudo Grabar 0601", ref MyRp);
                            trama = "@" + JsonConvert.SerializeObject(rr_ER) + "%";
                            return trama;
                        }
                    }
                    catch (Exception ex)
                    {
                        try
                        {
                            Tran_ins.Rollback();
                        }
                        catch (Exception jj)
                        {

                        }

                        rr_ER = Pasa_Respuesta_C("01", "No Pudo Grabar 0601", ref MyRp);
                        trama = "@" + JsonConvert.SerializeObject(rr_ER) + "%";
                        return trama;
                    }

                    // The serial, the cleared flag and the timestamp become visible together at
                    // this commit.
                    Tran_ins.Commit();

                    rr_ER = Pasa_Respuesta_C("00", "OK", ref MyRp);
                    trama = "@" + JsonConvert.SerializeObject(rr_ER) + "%";
                    return trama;

                }

            }
            catch (Exception jj)
            {
                // Failures to connect, select or commit land here and send the exception message
                // with code "01" through Pasa_Respuesta_P.
                rr_ER = Pasa_Respuesta_P("01", jj.Message);
                trama = "@" + JsonConvert.SerializeObject(rr_ER) + "%";
                return trama;
            }


        }
    }
}
