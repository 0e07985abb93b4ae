/*
 * Reads and updates records over an OleDb connection and returns the results as JSON. Lee_DEB runs
 * three queries that share one filter: the seller's charges in reg2007, then the reg2007h lines
 * and the reg2008 payments whose parent charge passes the same filter. It serializes the three
 * lists between '@' and '%' with a two-digit response code. Lee_reg0601 and Lee_FechaEntDoc read
 * the active reg0601 row, and UpdateFechaEntDoc uses Lee_reg0601 as a permission check before
 * rotating that row's two dates. Every query first stores its text in the class member MySQL and
 * then copies it into CommandText, so the two steps must stay together.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using Newtonsoft.Json;
using System.Data.OleDb;
using System.Data;

namespace WSV001
{
public partial class WWS_DB
{

    /// <summary>
    /// Returns an E_Deb as '@' + JSON + '%'. The code is "00" with the three lists filled, "02"
    /// when reg2007 has no matching rows, or "01" with the exception message when any step throws.
    /// The reg2007h and reg2008 queries run only after at least one reg2007 row was found.
    /// </summary>
    public string Lee_DEB(E_Base ii_EBase, string ii_Entrada, DateTime ii_Fecha_Ini, DateTime ii_Fecha_Fin)
    {

        // One DataTable holds the rows of all three queries in turn, and it is cleared between
        // them.
        DataTable ldt_a;
        ldt_a = new DataTable("DT01");
        OleDbConnection connection = new OleDbConnection(MyConnectionString);
        // jry_E_Deb collects the results. Its lists are created here so that the "00" reply
        // serializes empty arrays, not nulls, when a detail query returns nothing.
        E_Deb jry_E_Deb = new E_Deb();
        jry_E_Deb.Lreg2007 = new List<E_reg2007>();
        jry_E_Deb.Lreg2007h = new List<E_reg2007h>();
        jry_E_Deb.Lreg2008 = new List<E_reg2008>();

        // A second E_Deb with empty lists is used for the "02" and "01" replies. Because of it, an
        // error after some rows were read still returns no partial data.
        E_Deb jry_E_Deb_1 = new E_Deb();
        jry_E_Deb_1.Lreg2007 = new List<E_reg2007>();
        jry_E_Deb_1.Lreg2007h = new List<E_reg2007h>();
        jry_E_Deb_1.Lreg2008 = new List<E_reg2008>();

        String ls_json_rr;
        string wsec_deb_2007;

        ls_json_rr = ii_Entrada.ToString().Trim();
        string ls_return = "";
        string ls_where_cierre;
        string ls_where;

        // This value is used only in the CA01 branch, where it is written straight into the SQL
        // text.
        wsec_deb_2007 = "FRNS";



        // For company CA01 the lower bound of fecha_mod_2007 is fixed and ii_Fecha_Ini is ignored,
        // and rows must also match sec_deb_2007 against wsec_deb_2007. Other companies use the
        // caller's start and end dates.
        if( ii_EBase.compania == "CA01" )
        {
            // Dates are formatted with the invariant culture, so the slashes and the 24-hour clock
            // do not change with the server's locale. salida_2007 = '' keeps only rows whose
            // salida is empty. The client must belong to the seller in reg2005 or in reg2005ze.
            ls_where = " compania_2007 = ? and " +
                   " salida_2007 = '' and " +
                   " sec_deb_2007 = '" + wsec_deb_2007 + "' and " +
                  " fecha_mod_2007 between '" + "2020-01-01 00:00:00" + "' and '" + ii_Fecha_Fin.ToString("yyyy/MM/dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture) + "' and " +
                   " (cliente_2007 in (select cliente_2005 " +
                                      " from reg2005 " +
                                      " where compania_2005 = ? and " +
                                              " vendedor_2005 = ?) or " +
                                             " cliente_2007 in (select cliente_2005ze from reg2005ze " +
                                                               " where compania_2005ze = ? and vendedor_2005ze = ?))";
        }
        else
        {
            // This branch has the same five '?' markers in the same order as the CA01 branch, so
            // Agrega_Param_Deb fits both.
            ls_where = " compania_2007 = ? and " +
                   " salida_2007 = '' and " +
                   " fecha_mod_2007 between '" + ii_Fecha_Ini.ToString("yyyy/MM/dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture) + "' and '" + ii_Fecha_Fin.ToString("yyyy/MM/dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture) + "' and " +
                   " (cliente_2007 in (select cliente_2005 " +
                                      " from reg2005 " +
                                      " where compania_2005 = ? and " +
                                              " vendedor_2005 = ?) or " +
                                             " cliente_2007 in (select cliente_2005ze from reg2005ze " +
                                                               " where compania_2005ze = ? and vendedor_2005ze = ?))";
        }


        // ls_where_cierre is ls_where plus one closing parenthesis, which closes the "exists (select ..."
        // opened by the reg2007h and reg2008 queries. ls_where alone is used for the plain reg2007
        // select, where no extra parenthesis is open.
        ls_where_cierre = ls_where + ")";

        // The finally block closes the connection on every path, including the early "02" return
        // and the catch.
        try
        {
            connection.Open();

            OleDbCommand command = connection.CreateCommand();

            //-------------  reg2007 --------------------------------

            MySQL = "select * " +
                    " from reg2007 " +
                    " where " + ls_where;

            command.CommandText = MySQL;
            command.Parameters.Clear();
            // The first query needs exactly the five values that Agrega_Param_Deb adds, with no
            // extra marker in front.
            Agrega_Param_Deb(command, ii_EBase);



            // One adapter and one command are reused for all three fills. Each later query
            // replaces CommandText and rebuilds the parameters before filling.
            OleDbDataAdapter adapterr = new OleDbDataAdapter();

            adapterr.SelectCommand = command;

            // OleDb binds '?' markers by position, so parameters must be added in the order the
            // markers appear in the SQL; here that is the five added by Agrega_Param_Deb, matching
            // the five markers in ls_where.
            adapterr.Fill(ldt_a);

            long nrr = ldt_a.Rows.Count;

            // With no charges there is nothing for the detail queries to attach to, so the method
            // replies at once.
            if (nrr <= 0)
            {
                jry_E_Deb_1.respuesta = "02";
                jry_E_Deb_1.descr_respu = "No Tiene Debitos Para este Vendedor";
                // '@' is a char, and adding it to the JSON string gives a string, so the reply
                // becomes "@{...}%".
                ls_return = '@' + JsonConvert.SerializeObject(jry_E_Deb_1) + '%';
                return ls_return;
            }



            // Each row is copied column by column, with text trimmed. The direct casts to
            // DateTime, int and decimal throw on a DBNull or a different column type, and that
            // sends the whole call to the catch with code "01".
            for (int i = 0; i < nrr; i++)
            {
                E_reg2007 jry_det = new E_reg2007();

                jry_det.compania_2007 = ldt_a.Rows[i]["compania_2007"].ToString().Trim();
                jry_det.cliente_2007 = ldt_a.Rows[i]["cliente_2007"].ToString().Trim();
                jry_det.sec_deb_2007 = ldt_a.Rows[i]["sec_deb_2007"].ToString().Trim();
                jry_det.doc_deb_2007 = ldt_a.Rows[i]["doc_deb_2007"].ToString().Trim();
                // If fecha_2007 is null in the database, this cast fails for the whole reply, not
                // just for this row.
                jry_det.fecha_2007 =  (DateTime)ldt_a.Rows[i]["fecha_2007"];

                jry_det.tipo_doc_2007 = ldt_a.Rows[i]["tipo_doc_2007"].ToString().Trim();
                jry_det.vendedor_2007 = ldt_a.Rows[i]["vendedor_2007"].ToString().Trim();
                jry_det.pais_2007 = ldt_a.Rows[i]["pais_2007"].ToString().Trim();
                jry_det.provincia_2007 = ldt_a.Rows[i]["provincia_2007"].ToString().Trim();
                jry_det.municipio_2007 = ldt_a.Rows[i]["municipio_2007"].ToString().Trim();
                jry_det.seccion_2007 = ldt_a.Rows[i]["seccion_2007"].ToString().Trim();
                jry_det.paraje_2007 = ldt_a.Rows[i]["paraje_2007"].ToString().Trim();
                jry_det.zona_2007 = ldt_a.Rows[i]["zona_2007"].ToString().Trim();
                jry_det.empleado_2007 = ldt_a.Rows[i]["empleado_2007"].ToString().Trim();
                jry_det.statu_2007 = ldt_a.Rows[i]["statu_2007"].ToString().Trim();
                jry_det.encadenado_2007 = ldt_a.Rows[i]["encadenado_2007"].ToString().Trim();
                jry_det.paso_cnt_2007 = ldt_a.Rows[i]["paso_cnt_2007"].ToString().Trim();
                jry_det.audito_2007 = ldt_a.Rows[i]["audito_2007"].ToString().Trim();
                jry_det.dia_vence_2007 = (int)ldt_a.Rows[i]["dia_vence_2007"];
                jry_det.valor_2007 = (decimal)ldt_a.Rows[i]["valor_2007"];
                jry_det.moneda_2007 = ldt_a.Rows[i]["moneda_2007"].ToString().Trim();
                jry_det.tasa_2007 = (decimal)ldt_a.Rows[i]["tasa_2007"];
                jry_det.com_fis_2007 = ldt_a.Rows[i]["com_fis_2007"].ToString().Trim();
                jry_det.salida_2007 = ldt_a.Rows[i]["salida_2007"].ToString().Trim();
                jry_det.unica_cambio_2007 = ldt_a.Rows[i]["unica_cambio_2007"].ToString().Trim();
                jry_det.creado_por_2007 = ldt_a.Rows[i]["creado_por_2007"].ToString().Trim();
                jry_det.fecha_cre_2007 = (DateTime)ldt_a.Rows[i]["fecha_cre_2007"];
                jry_det.modifi_por_2007 = ldt_a.Rows[i]["modifi_por_2007"].ToString().Trim();
                jry_det.fecha_mod_2007 = (DateTime)ldt_a.Rows[i]["fecha_mod_2007"];

                jry_E_Deb.Lreg2007.Add(jry_det);


            };
            //  fin  del for



            try { ldt_a.Clear(); }
            catch (Exception e) { }

            //-------------  reg2007h --------------------------------

            MySQL = "select * " +
                    " from reg2007h " +
                    " where compania_2007h = ? " +
                    " and exists (select * " +
                                " from reg2007 " +
                                " where compania_2007 = compania_2007h and " +
                                "       sec_deb_2007 = sec_deb_2007h and " +
                                "       doc_deb_2007 = doc_deb_2007h and " +
                                 ls_where_cierre ;


            // The exists subquery links each reg2007h row to a charge by company, sec_deb and
            // doc_deb and applies the same filter again. Only lines of the charges returned above
            // are read.
            command.CommandText = MySQL;
            command.Parameters.Clear();
            // This query has one extra '?' (compania_2007h) ahead of the five in ls_where_cierre, so it is
            // added first and Agrega_Param_Deb follows; swapping the order would shift every value
            // onto the wrong marker.
            command.Parameters.AddWithValue("@compania_2007h", ii_EBase.compania ?? "");
            Agrega_Param_Deb(command, ii_EBase);

            adapterr.SelectCommand = command;

            // Clear removed the reg2007 rows but kept their columns. Fill adds the reg2007h
            // columns beside them, which does no harm because every value is read by column name,
            // and the row count covers only the new rows.
            adapterr.Fill(ldt_a);

            nrr = ldt_a.Rows.Count;



            for (int i = 0; i < nrr; i++)
            {
                E_reg2007h jry_det = new E_reg2007h();

                jry_det.compania_2007h = ldt_a.Rows[i]["compania_2007h"].ToString().Trim();
                jry_det.sec_deb_2007h = ldt_a.Rows[i]["sec_deb_2007h"].ToString().Trim();
                jry_det.doc_deb_2007h = ldt_a.Rows[i]["doc_deb_2007h"].ToString().Trim();
                // n_linea_2007h must come back as an int, or the cast throws and the reply becomes
                // "01".
                jry_det.n_linea_2007h = (int)ldt_a.Rows[i]["n_linea_2007h"];
                jry_det.concepto_2007h = ldt_a.Rows[i]["concepto_2007h"].ToString().Trim();


                jry_E_Deb.Lreg2007h.Add(jry_det);

             };
            //  fin  del for

            try { ldt_a.Clear(); }
            catch (Exception e) { }


            //-------------  reg2008 --------------------------------

            MySQL = "select * " +
                    " from reg2008 " +
                    " where compania_2008 = ? " +
                    " and exists (select * " +
                                " from reg2007 " +
                                " where compania_2007 = compania_2008 and " +
                                "       sec_deb_2007 = sec_deb_2008 and " +
                                "       doc_deb_2007 = doc_deb_2008 and " +
                                 ls_where_cierre;


            // The reg2008 query has the same shape as the reg2007h one: payments are kept only
            // when their parent charge passes the shared filter.
            command.CommandText = MySQL;
            command.Parameters.Clear();
            // Same positional rule as the reg2007h query: the reg2008 company marker comes first,
            // then the five markers of ls_where_cierre.
            command.Parameters.AddWithValue("@compania_2008", ii_EBase.compania ?? "");
            Agrega_Param_Deb(command, ii_EBase);

            adapterr.SelectCommand = command;

            // ldt_a was cleared after the reg2007h loop, so this count includes only reg2008 rows.
            adapterr.Fill(ldt_a);

            nrr = ldt_a.Rows.Count;



            for (int i = 0; i < nrr; i++)
            {
                E_reg2008 jry_det = new E_reg2008();

                jry_det.compania_2008 = ldt_a.Rows[i]["compania_2008"].ToString().Trim();
                jry_det.sec_deb_2008 = ldt_a.Rows[i]["sec_deb_2008"].ToString().Trim();
                jry_det.doc_deb_2008 = ldt_a.Rows[i]["doc_deb_2008"].ToString().Trim();
                // abono_2008 must be a non-null decimal column, or the cast fails.
                jry_det.abono_2008 = (decimal)ldt_a.Rows[i]["abono_2008"];


                jry_E_Deb.Lreg2008.Add(jry_det);

            };
            //  fin  del for


            jry_E_Deb.respuesta = "00";
            jry_E_Deb.descr_respu = "OK";
            // Only the success reply uses jry_E_Deb, which holds all three lists.
            ls_return = '@' + JsonConvert.SerializeObject(jry_E_Deb) + '%';
            return ls_return;

        }
        catch (Exception e2)
        {
            // This catch handles failures to open the connection, SQL errors and cast errors
            // alike, and returns the exception text to the caller.
            jry_E_Deb_1.respuesta = "01";
            jry_E_Deb_1.descr_respu = e2.Message;
            ls_return = '@' + JsonConvert.SerializeObject(jry_E_Deb_1) + '%';
            return ls_return;
        }
        finally
        {
            // This runs after the return value has been computed, so the JSON is already built
            // when the connection closes.
            connection.Close();
        }



    }

    /// <summary>
    /// Adds the five positional values for the markers in ls_where, in this order: charge company,
    /// client-list company, client-list seller, secondary-list company, secondary-list seller. If
    /// ls_where changes, this order must change with it.
    /// </summary>
    private void Agrega_Param_Deb(OleDbCommand command, E_Base ii_EBase)
    {
        // compania fills three of the five markers and vendedor the other two. The '??' sends an
        // empty string, not null, when a value is missing. The '@' names are only labels, because
        // OleDb matches values by position.
        command.Parameters.AddWithValue("@compania_2007", ii_EBase.compania ?? "");
        command.Parameters.AddWithValue("@compania_2005", ii_EBase.compania ?? "");
        command.Parameters.AddWithValue("@vendedor_2005", ii_EBase.vendedor ?? "");
        command.Parameters.AddWithValue("@compania_2005ze", ii_EBase.compania ?? "");
        command.Parameters.AddWithValue("@vendedor_2005ze", ii_EBase.vendedor ?? "");
    }


    /// <summary>
    /// Builds an E_Respuesta, writes "code#description" to the console and passes its JSON back
    /// through rr_json_CMD. Unlike Lee_DEB, this JSON has no '@' and '%' around it.
    /// UpdateFechaEntDoc returns that string as its reply.
    /// </summary>
    public E_Respuesta Pasa_Respuesta_C(string ii_Codigo, string ii_Descr, ref string rr_json_CMD)
    {


        E_Respuesta APIR_E_Respuesta = new E_Respuesta();

        string cadena;

        APIR_E_Respuesta.respuesta = ii_Codigo;
        APIR_E_Respuesta.descr_respu = ii_Descr;

        cadena = ii_Codigo + '#' + ii_Descr;

        System.Console.WriteLine(cadena);

        rr_json_CMD = JsonConvert.SerializeObject(APIR_E_Respuesta);

        return APIR_E_Respuesta;
    }

    /// <summary>
    /// Same as Pasa_Respuesta_C but produces no JSON. Only the object is returned, after the
    /// console line.
    /// </summary>
    public E_Respuesta Pasa_Respuesta_P(string ii_Codigo, string ii_Descr)
    {


        E_Respuesta APIR_E_Respuesta = new E_Respuesta();
        string cadena;

        APIR_E_Respuesta.respuesta = ii_Codigo;
        APIR_E_Respuesta.descr_respu = ii_Descr;

        cadena = ii_Codigo + '#' + ii_Descr;

        System.Console.WriteLine(cadena);



        return APIR_E_Respuesta;
    }




    /// <summary>
    /// Looks up parameters_0002a by command name for the company in MyCompania, not the caller's
    /// company. It returns "" both when no row matches and when anything fails, so the caller
    /// cannot tell these cases apart.
    /// </summary>
    public string Lee_WConfig(string ii_comando)
    {


        string ls_return = "";

        // The command is upper-cased and trimmed before the lookup, so " abc " and "ABC" find the
        // same row. A null ii_comando throws here, before the try, and the exception reaches the
        // caller.
        ii_comando = ii_comando.ToString().ToUpper().Trim();


        DataTable ldt_a = new DataTable("DT01");

        // The using block disposes the connection on every return, including the early "" returns.
        using (OleDbConnection connection = new OleDbConnection(MyConnectionString))
        {


            try
            {
                connection.Open();

                OleDbCommand command = connection.CreateCommand();

                //-------------  reg0002a --------------------------------

                MySQL = " select parametros_0002a " +
                        " from reg0002a " +
                        " where compania_0002a = ? and " +
                              " comando_0002a = ?";

                command.CommandText = MySQL;
                command.Parameters.AddWithValue("@compania_0002a", MyCompania ?? "");
                command.Parameters.AddWithValue("@comando_0002a", ii_comando);



                OleDbDataAdapter adapterr = new OleDbDataAdapter();

                adapterr.SelectCommand = command;

                adapterr.Fill(ldt_a);

                long nrr = ldt_a.Rows.Count;


                if (nrr <= 0)
                {
                    return "";


                }

                // If several rows match, only the first row the adapter returns is used.
                ls_return = ldt_a.Rows[0]["parametros_0002a"].ToString().Trim();
                return ls_return;
            }
            catch (Exception e)
            {
                return "";
            }

        }
    }


    /// <summary>
    /// Returns the active ('A') reg0601 row of the company and of ii_EBase.usuario. It never
    /// throws: when there is no row or something fails, it returns an E_reg0601 that was not filled
    /// from the database.
    /// </summary>
    public E_reg0601 Lee_reg0601(E_Base ii_EBase)
    {
        string ls_return;

        E_reg0601 jry_E_reg0601_buscar = new E_reg0601();



        MySQL =  " select * from reg0601 where compania_0601 = ? "
                + " and vendedor_0601 = ? "
                + " and statu_0601 = 'A'";



        try
        {
            // Each of the three nested catch blocks returns the same variable, so the caller
            // always gets an object back, filled or not.
            using (OleDbConnection connection = new OleDbConnection(MyConnectionString))
            {
                try
                {
                    connection.Open();

                    OleDbCommand command = connection.CreateCommand();

                    //-------------  reg0601 --------------------------------

                    DataTable ldt_a = new DataTable("DT01");

                    command.CommandText = MySQL;
                    command.Parameters.AddWithValue("@compania_0601", ii_EBase.compania ?? "");
                    command.Parameters.AddWithValue("@vendedor_0601", ii_EBase.usuario ?? "");



                    OleDbDataAdapter adapterr = new OleDbDataAdapter();

                    adapterr.SelectCommand = command;

                    adapterr.Fill(ldt_a);

                    long nrr = ldt_a.Rows.Count;


                    if (nrr <= 0)
                    {


                        return jry_E_reg0601_buscar;


                    }

                    try
                    {




                        int nr = 0;


                        // A fresh object is filled field by field. If a later cast fails, the
                        // inner catch returns it with the fields before the failing one already
                        // set.
                        jry_E_reg0601_buscar = new E_reg0601();

                        jry_E_reg0601_buscar.compania_0601 = ldt_a.Rows[nr]["compania_0601"].ToString().Trim();
                        jry_E_reg0601_buscar.vendedor_0601 = ldt_a.Rows[nr]["vendedor_0601"].ToString().Trim();
                        jry_E_reg0601_buscar.serial_0601 = ldt_a.Rows[nr]["serial_0601"].ToString().Trim();
                        jry_E_reg0601_buscar.statu_0601 = ldt_a.Rows[nr]["statu_0601"].ToString().Trim();

                        jry_E_reg0601_buscar.activa_auto_0601 = ldt_a.Rows[nr]["activa_auto_0601"].ToString().Trim();
                        // These three casts throw on a null date column, which ends the copy at
                        // that point.
                        jry_E_reg0601_buscar.ufecha_0601 = (DateTime)ldt_a.Rows[nr]["ufecha_0601"];
                        jry_E_reg0601_buscar.fecha_c_ant_0601 = (DateTime)ldt_a.Rows[nr]["fecha_c_ant_0601"];
                        jry_E_reg0601_buscar.fecha_c_ult_0601 = (DateTime)ldt_a.Rows[nr]["fecha_c_ult_0601"];


                        return jry_E_reg0601_buscar;

                    }
                    catch (Exception e)
                    {
                        return jry_E_reg0601_buscar;
                    }

                }
                catch (Exception e)
                {
                    return jry_E_reg0601_buscar;
                }

            }

        }
        catch (Exception e)
        {
            return jry_E_reg0601_buscar;
        }

    }





    // ---------------------  UpdateFechaEntDoc ------------------------

    public string UpdateFechaEntDoc( E_Base ii_EBase, string ii_Entrada)
    {

        DataTable ldt_a = new DataTable("DT01");
        OleDbDataAdapter adapterr = new OleDbDataAdapter();
        Int64 nrr;
        string json_CMD = "";


        E_Respuesta Jry_E_Respuesta = new E_Respuesta();


        // UpdateFechaEntDoc reads the seller's reg0601 row, checks it, then moves fecha_c_ult_0601
        // into fecha_c_ant_0601 and stores the server date in fecha_c_ult_0601. The reply is a
        // plain E_Respuesta JSON.
        E_reg0601 wE_reg0601 = new E_reg0601();

        wE_reg0601 = Lee_reg0601(ii_EBase);


        // The update runs only when vendedor_0601 is not the empty string. Otherwise the reply is
        // "01" and the database is not touched.
        if (wE_reg0601.vendedor_0601 == "")
        {
            Jry_E_Respuesta = Pasa_Respuesta_C("01", "No Tiene Permiso", ref json_CMD);
            return json_CMD;
        }


        // The date is read once, before the SQL is built, and is sent as text in the statement.
        DateTime wfeha_ser = Lee_Fecha_Servidor();

        E_Base wE_Base = new E_Base();

        // The value written to fecha_c_ant_0601 is the one Lee_reg0601 read earlier, not the value
        // stored at the moment of the update. Both dates are formatted with the invariant culture.
        MySQL = "update reg0601 set  fecha_c_ant_0601 = '"  + wE_reg0601.fecha_c_ult_0601.ToString("yyyy/MM/dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture) + "', " +
                                   " fecha_c_ult_0601 = '" + wfeha_ser.ToString("yyyy/MM/dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture) + "' " +
                " where compania_0601 = ? and "  +
                      " vendedor_0601 = ?";

        try
        {

            using (OleDbConnection connection = new OleDbConnection(MyConnectionString))
            {


                Int64 nr = 0;

                nrr = 0;


                connection.Open();
                // OleDb requires a command on a connection with an open transaction to be enlisted
                // through command.Transaction, or ExecuteNonQuery throws.
                OleDbTransaction transaction = connection.BeginTransaction();

                OleDbCommand command = connection.CreateCommand();
                command.Transaction = transaction;

                command.CommandText = MySQL;
                command.Parameters.AddWithValue("@compania_0601", ii_EBase.compania ?? "");
                // The WHERE clause binds ii_EBase.vendedor, while Lee_reg0601 found the row by
                // ii_EBase.usuario.
                command.Parameters.AddWithValue("@vendedor_0601", ii_EBase.vendedor ?? "");

                // ExecuteNonQuery returns the number of rows updated. With zero, the method
                // returns before Commit, so the transaction is never committed.
                nr = command.ExecuteNonQuery();

                if (nr <= 0)
                {
                    Jry_E_Respuesta = Pasa_Respuesta_C("01", "No Tiene Permiso", ref json_CMD);

                    return json_CMD;
                }


                // Commit runs only after at least one row was updated.
                transaction.Commit();


                Pasa_Respuesta_C("00", "OK", ref json_CMD);
                return json_CMD;

            }
        }
        catch (Exception e2)
        {
            // Any failure, including opening the connection or running the update, becomes a "01"
            // reply carrying the exception text.
            Jry_E_Respuesta = Pasa_Respuesta_C("01", e2.Message, ref json_CMD);
            return json_CMD;
        }




    }



    // ---------------------  Fin UpdateFechaEntDoc -----------


    // ---------------------  Lee_FechaEntDoc ------------------------

    public String Lee_FechaEntDoc(E_Base ii_EBase, string ii_Entrada)
    {

        // Lee_FechaEntDoc reads the active reg0601 row of ii_EBase.usuario and returns only its
        // two delivery dates. The JSON is wrapped in '@' and '%' as in Lee_DEB.
        string ls_return = "";


        DataTable ldt_a = new DataTable("DT01");
        OleDbConnection connection = new OleDbConnection(MyConnectionString);
        E_reg0601 jry_E_reg0601_buscar = new E_reg0601();

        String ls_json_rr;

        // This call is outside the try, so a null ii_Entrada throws to the caller instead of
        // becoming a "01" reply.
        ls_json_rr = ii_Entrada.ToString().Trim();


        E_FechaEntDoc APIR_E_Resp = new E_FechaEntDoc();

        // Ereg0601 is created in advance so the "01" reply serializes an empty record and not
        // null.
        APIR_E_Resp.Ereg0601 = new E_reg0601();


        try
        {
            connection.Open();
            MySQL = " select * from reg0601 where compania_0601 = ? "
                + " and vendedor_0601 = ? "
                + " and statu_0601 = 'A'";

            OleDbCommand command = connection.CreateCommand();

            //-------------  reg0601 --------------------------------

            command.CommandText = MySQL;
            command.Parameters.AddWithValue("@compania_0601", ii_EBase.compania ?? "");
            command.Parameters.AddWithValue("@vendedor_0601", ii_EBase.usuario ?? "");



            OleDbDataAdapter adapterr = new OleDbDataAdapter();

            adapterr.SelectCommand = command;

            adapterr.Fill(ldt_a);

            long nrr = ldt_a.Rows.Count;
            // When no active row exists, the reply is "02" and the record is empty.
            if (nrr <= 0)
            {
                APIR_E_Resp.Ereg0601 = new E_reg0601();
                APIR_E_Resp.respuesta = "02";
                APIR_E_Resp.descr_respu = "No Puede Buscar INV 3017";
                ls_return = '@' + JsonConvert.SerializeObject(APIR_E_Resp) + '%';
                return ls_return;
            }

            int nr = 0;

            E_reg0601 jry_E_Deb = new E_reg0601();

            jry_E_Deb.compania_0601 = ldt_a.Rows[nr]["compania_0601"].ToString().Trim();
            jry_E_Deb.vendedor_0601 = ldt_a.Rows[nr]["vendedor_0601"].ToString().Trim();
            // serial_0601 and activa_auto_0601 are blanked, and ufecha_0601 gets a constant date,
            // so these three fields never carry stored values in this reply.
            jry_E_Deb.serial_0601 = "";
            jry_E_Deb.statu_0601 = ldt_a.Rows[nr]["statu_0601"].ToString().Trim();

            jry_E_Deb.activa_auto_0601 = "";
            jry_E_Deb.ufecha_0601 = new DateTime(1900,1,1);

            // Only these two dates come from the database. A null in either one makes the cast
            // throw, and the reply becomes "01".
            jry_E_Deb.fecha_c_ant_0601 = (DateTime)ldt_a.Rows[nr]["fecha_c_ant_0601"];
            jry_E_Deb.fecha_c_ult_0601 = (DateTime)ldt_a.Rows[nr]["fecha_c_ult_0601"];


            APIR_E_Resp.Ereg0601 = jry_E_Deb;
            APIR_E_Resp.respuesta = "00";
            APIR_E_Resp.descr_respu = "OK";
            ls_return = '@' + JsonConvert.SerializeObject(APIR_E_Resp) + '%';

            return ls_return;

        }
        catch (Exception e2)
        {
            // Ereg0601 stays empty unless the failure happened after the assignment above, which
            // cannot happen because serialization is the last step.
            APIR_E_Resp.respuesta = "01";
            APIR_E_Resp.descr_respu = e2.Message;
            ls_return = '@' + JsonConvert.SerializeObject(APIR_E_Resp) + '%';

            return ls_return;
        }
        finally
        {
            // Closing here also covers the early "02" return and the catch path.
            connection.Close();
        }




    }



    // ---------------------  Fin Lee_FechaEntDoc -----------
}
}
