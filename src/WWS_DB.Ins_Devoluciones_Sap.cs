/*
 * Copies one salesperson's pending returns from the database behind MyConnectionString into the
 * ORRR, RRR1 and DB_RUN tables behind MyConnectionString_02, using a single transaction on the
 * second connection. For each header row it draws a number from the SQ_ORRR_SAP sequence, writes
 * the header and a DB_RUN row in one batched command, then re-queries that return's lines and
 * inserts each into RRR1 under the same number. Once every return is written,
 * Act_Status_Trans(Vendedor, "DE") decides the outcome: the transaction is committed only if that
 * call returns true, and is rolled back otherwise. Errors are written through GrabaFile to the
 * daily log path set in the static tmp_path_L, and the method then returns false. The class-level
 * MySQL member is reused as a scratch buffer for every statement text.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Linq;
using System.Web.Services;


namespace WSV001
{
    public partial class WWS_DB
    {
        #region Metodos de inserción de datos a la BBDD del Servidor Web.

        /// <summary>
        /// Returns true only when at least one return was found, every header and line insert
        /// succeeded and the status update succeeded. It returns false in every other case,
        /// including a salesperson with no pending returns.
        /// </summary>
        public bool Ins_Devoluciones_Sap(string Vendedor)
        {
            string exp = "";
            Int64 ins = 0;

            //**Se completa la clase para almacenar por vendedor
            E_Devolucion_SAP ED_Sap = new E_Devolucion_SAP();
            bool bandSap = false;

            //**Cuenta donde se almacena definitivamente el documento
            string ContSap = "234000031";
            // The values from here to Exception are the same for every DB_RUN row this call
            // writes. Programada is read once before the loop, so if three returns are exported
            // they all get the same scheduled timestamp rather than three slightly different ones.
            string ControlCode = "0";
            int ContSapCuota = 0;
            string Vendedor_Run = "CALVETIA";
            DateTime Programada = DateTime.Now;
            // This is sent as ExportedHasProblem.ToString() below, so the column receives the text
            // form of DBNull.Value, not a database NULL.
            DBNull ExportedHasProblem = DBNull.Value;
            int ExporteTrys = 0;
            string Exception = "";
            string Serie;

            //**Se define la variable para el LOG
            WWS_DB.tmp_path_L = WWS_DB.MyPATH_LOG + System.DateTime.Today.ToString("ddMMyy");

            // Header query, run on the source connection. It returns one row per return document
            // whose audito_3013 is not 'X' and that belongs to the given salesperson. Every join
            // is a left join, so a return with no discount, comment or client row is still
            // returned, with the isnull defaults 0 or ''. Under SQL comparison rules a NULL
            // audito_3013 does not satisfy != 'X', so such rows are not returned. altitud_2005,
            // serie_dev_0113a and sucursal_0113a have no isnull, so they come back as DBNull when
            // their join finds no row.
            MySQL = "SELECT ";
            MySQL += "compania_3013,sec_ent_3013,doc_ent_3013,fecha_3013,cliente_3013,vendedor_3013, descuento_3013,impuesto_3013,valor_3013,cant_art_3013, isnull(descuento_p_3013c, 0) as descuento_p_3013c, isnull(comenta_3013h, '') as comenta_3013h, isnull(nombre_2005, '') as nombre_2005, altitud_2005, serie_dev_0113a, sucursal_0113a";
            MySQL += " from reg3013" +
                    " left join reg3013c on doc_ent_3013 = doc_ent_3013c" +
                    " left join reg3013h on doc_ent_3013 = doc_ent_3013h and n_linea_3013h = 1" +
                    " left join reg2005 on cliente_3013 = cliente_2005" +
                    " left join reg0113a on vendedor_3013 = usuario_0113a" + 
                    " where audito_3013 != 'X' and vendedor_3013 = ?";

            // Line query. It uses the same header filters plus an inner join to reg3013a on both
            // doc_ent and sec_ent, so only returns that have lines produce rows. Each row repeats
            // the header columns next to one line's columns. The reg3013b outer join adds the
            // line's tax code, matched on document, line number and sequence, with '' when it is
            // missing. The single marker here is the salesperson; more conditions are appended per
            // return further down.
            string MySQL_Det = "SELECT ";
            MySQL_Det += " compania_3013,sec_ent_3013,doc_ent_3013,fecha_3013,cliente_3013,vendedor_3013, descuento_3013,impuesto_3013,valor_3013,cant_art_3013,";
            MySQL_Det += " compania_3013a,sec_ent_3013a, doc_ent_3013a,n_linea_3013a, articulo_3013a, almacen_3013a,cant_art_l_3013a,";
            MySQL_Det += " t_unidad_l_3013a, precio_bl_3013a,importe_3013a, isnull(descuento_p_3013c, 0) as descuento_p_3013c, isnull(comenta_3013h, '') as comenta_3013h, isnull(nombre_2005, '') as nombre_2005, altitud_2005, isnull(descr_3003, '') as descr_3003, isnull(impuesto_3013b, '') as impuesto_3013b";
            MySQL_Det += " from reg3013" +
                    " left join reg3013c on doc_ent_3013 = doc_ent_3013c" +
                    " left join reg3013h on doc_ent_3013 = doc_ent_3013h and n_linea_3013h = 1" +
                    " left join reg2005 on cliente_3013 = cliente_2005," +
                    " reg3013a left join reg3003 on articulo_3013a = articulo_3003" +
                    " left outer join reg3013b on doc_ent_3013a = doc_ent_3013b and n_linea_3013a = n_linea_3013b and sec_ent_3013a = sec_ent_3013b " +
                    " where doc_ent_3013 = doc_ent_3013a" +
                    " and sec_ent_3013 = sec_ent_3013a " +
                    " and audito_3013 != 'X' " +
                    " and vendedor_3013 = ?";

            try
            {
                // The destination connection is opened and its transaction begun before the source
                // is read. All writes of this call then go through Trans and can be rolled back
                // together.
                using (OleDbConnection Conn2 = new OleDbConnection(MyConnectionString_02))
                {
                    try
                    {
                        Conn2.Open();
                        OleDbTransaction Trans = Conn2.BeginTransaction();
                        OleDbCommand cmd = Conn2.CreateCommand();
                        // OleDb refuses to run a command on a connection with an open local
                        // transaction unless the command's Transaction is set. That is why both
                        // cmd and Cmd2 are tied to Trans.
                        cmd.Transaction = Trans;

                        // The source connection is used only for reading. The same Cmd object is
                        // later reused for the per-return line query.
                        using (OleDbConnection Conn = new OleDbConnection(MyConnectionString))
                        {
                            //Variables de datos
                            DataTable dt00;
                            DataTable dt;
                            DataTable dt_Detalle;
                            DataTable dt_Serie;

                            try
                            {
                                Conn.Open();
                                OleDbCommand Cmd = Conn.CreateCommand();
                                Cmd.CommandText = MySQL;
                                // OleDb binds "?" markers by position, not by the parameter name,
                                // so the order of AddWithValue calls is what matches values to
                                // markers.
                                Cmd.Parameters.AddWithValue("@Vendedor", Vendedor);

                                dt00 = new DataTable("DT00");
                                dt = new DataTable("DT01");
                                dt_Detalle = new DataTable("DT02");
                                OleDbDataAdapter da = new OleDbDataAdapter();
                                da.SelectCommand = Cmd;
                                da.Fill(dt);

                                // An empty result ends the call with false before anything is
                                // written or committed.
                                Int64 Rows = dt.Rows.Count;
                                if (Rows <= 0) { return false; }

                                try
                                {
                                    //DECLARA CANTIDAD DE FACTURAS PARA MANDAR A SAP
                                    ED_Sap.LDevoluciones_Sap_Head = new E_Ins_DevolucionHead_SAP[Rows];
                                    // Both arrays are sized by the header count. The detail array
                                    // is replaced for each return further down, so after the loop
                                    // it holds only the lines of the last return processed.
                                    ED_Sap.LDevoluciones_Sap_Detalle = new E_Ins_DevolucionDetalle_SAP[Rows];

                                    //RECORRIDO DE CABECERA DE FACTURAS, SE VAN RECORRIENDO TODAS LAS FACTURAS
                                    for (int i = 0; i < Rows; i++)
                                    {
                                        //INSERTA CABECERA SAP
                                        //TRAER CORRELATIVO CABECERA
                                        MySQL = "select NEXT VALUE FOR SQ_ORRR_SAP as Serial_SAP";

                                        // A new sequence value is drawn for each return, and it
                                        // becomes the DocEntry shared by that return's ORRR,
                                        // DB_RUN and RRR1 rows. A value taken from a SQL Server
                                        // sequence is not given back if the transaction later
                                        // rolls back, so numbers can be skipped.
                                        OleDbCommand Cmd2 = Conn2.CreateCommand();
                                        Cmd2 = Conn2.CreateCommand();
                                        // The second CreateCommand result is the one used from
                                        // here on.
                                        Cmd2.Transaction = Trans;
                                        Cmd2.CommandText = MySQL;
                                        dt00 = new DataTable("DT00");
                                        OleDbDataAdapter da2 = new OleDbDataAdapter();
                                        da2.SelectCommand = Cmd2;
                                        da2.Fill(dt00);

                                        Int64 Rows00 = dt00.Rows.Count;

                                        int serial_sap = 0;
                                        try
                                        {
                                            // The unboxing cast succeeds only if the value is
                                            // boxed as Int32. If the result has no row or holds
                                            // another type, the cast throws. The catch then logs
                                            // the error and the return is written with DocEntry 0.
                                            serial_sap = (Int32)dt00.Rows[0]["Serial_SAP"];
                                        }
                                        catch (Exception ex)
                                        {
                                            GrabaFile(tmp_path_L, ex.Message.ToString() + "vendedor:" + Vendedor);
                                            serial_sap = 0;
                                        }

                                        //*CABECERA - Se le guarda el numeral serial para sap
                                        E_Ins_DevolucionHead_SAP InsHead = new E_Ins_DevolucionHead_SAP();
                                        ED_Sap.LDevoluciones_Sap_Head[i] = InsHead;
                                        InsHead.DocEntry = serial_sap;

                                        //*COLUMNAS NECESARIAS
                                        string _compania_3013 = dt.Rows[i]["compania_3013"].ToString().Trim();
                                        string _sec_ent_3013 = dt.Rows[i]["sec_ent_3013"].ToString().Trim();
                                        // These three trimmed keys identify the return and are
                                        // used as the extra filters on the line query for this
                                        // iteration.
                                        string _doc_ent_3013 = dt.Rows[i]["doc_ent_3013"].ToString().Trim();

                                        // serie_dev_0113a comes from a left join without isnull. A
                                        // salesperson with no reg0113a row gives DBNull, which
                                        // becomes "" here. Int32.Parse then throws below, and the
                                        // outer catch logs the error and returns false.
                                        Serie = dt.Rows[i]["serie_dev_0113a"].ToString().Trim();

                                        InsHead.DocNum = dt.Rows[i]["doc_ent_3013"].ToString().Trim();
                                        // These direct casts need a non-NULL fecha_3013. Likewise,
                                        // the decimal casts below need non-NULL impuesto_3013,
                                        // descuento_3013 and valor_3013; descuento_p_3013c is
                                        // already wrapped in isnull. Any failed cast drops to the
                                        // outer catch and returns false.
                                        InsHead.DocDate = (DateTime)dt.Rows[i]["fecha_3013"];
                                        InsHead.DocDueDate = (DateTime)dt.Rows[i]["fecha_3013"];

                                        InsHead.CardCode = dt.Rows[i]["cliente_3013"].ToString().Trim();
                                        InsHead.CardName = dt.Rows[i]["nombre_2005"].ToString().Trim();
                                        InsHead.NumAtCard = "";
                                        InsHead.Series = Int32.Parse(Serie);
                                        InsHead.VatSum = (Decimal)dt.Rows[i]["impuesto_3013"];
                                        InsHead.DiscPrcnt = (Decimal)dt.Rows[i]["descuento_p_3013c"];
                                        InsHead.DiscSum = (Decimal)dt.Rows[i]["descuento_3013"];
                                        InsHead.DocTotal = (Decimal)dt.Rows[i]["valor_3013"];
                                        // The salesperson id must be numeric. "15" becomes SlpCode
                                        // 15, while an id with letters throws a FormatException
                                        // that ends the call with false.
                                        InsHead.SlpCode = Int32.Parse(Vendedor);

                                        //****DATOS ADICIONALES DEL TIPO DE NCF**** 
                                        InsHead.U_NCF = "";
                                        InsHead.U_NCF_Modificado = "";
                                        InsHead.U_TIPO_FACTURA = "";

                                        InsHead.U_Tipo_NCF = dt.Rows[i]["altitud_2005"].ToString().Trim();

                                        //**Separa la compañia para separar Santiago de Santo Domingo y Calrenor
                                        string sucursal = dt.Rows[i]["sucursal_0113a"].ToString().Trim();

                                        // Maps the salesperson's branch text to the target company
                                        // code. Only exact, case-sensitive matches of the listed
                                        // strings are recognised. "N/A", any other text and an
                                        // empty value all fall to "Stgo".
                                        switch (sucursal)
                                        {
                                            //*SANTIAGO
                                            case "N/A":
                                                InsHead.companyDB = "Stgo";
                                                break;
                                            case "CALVETIA Santiago":
                                                InsHead.companyDB = "Stgo";
                                                break;

                                            //*SANTO DOMINGO
                                            case "CALVETIA Santo Domingo":
                                                InsHead.companyDB = "S.D.";
                                                break;

                                            //*SUPLIMOV
                                            case "CALRENOR Santo Domingo":
                                                InsHead.companyDB = "Suplimov";
                                                break;

                                            //*NAPA
                                            case "NAPA Santiago":
                                                InsHead.companyDB = "NAPADR";
                                                break;
                                            case "NAPA Santo Domingo":
                                                InsHead.companyDB = "NAPA SD";
                                                break;

                                            default:
                                                InsHead.companyDB = "Stgo";
                                                break;
                                        }
                                        //fin

                                        //*SE INSERTA A SAP
                                        InsHead.isIns = 0;
                                        InsHead.Comments = dt.Rows[i]["comenta_3013h"].ToString().Trim();

                                        // Two statements are run as one command text: the ORRR
                                        // insert with 19 markers and the DB_RUN insert with 11
                                        // markers, 30 parameters in all. The ORRR row's seventh
                                        // column receives the literal '' instead of a marker, so
                                        // the Series value binds to the seventh marker, not the
                                        // seventh column.
                                        MySQL = "insert ORRR values (       ?,?,?,?,?,?,'',?,?,?,?,?,?,?,?,?,?,?,?,?)";
                                        //****FIN
                                        MySQL += "insert DB_RUN values (?,?,?,?,?,?,?,?,?,?,?)";

                                        cmd.CommandText = MySQL;
                                        cmd.Parameters.Clear();
                                        // The first 19 values feed the ORRR markers in column
                                        // order. The remaining 11, starting at @DocEntry_Run, feed
                                        // the DB_RUN markers.
                                        cmd.Parameters.AddWithValue("@DocEntry", InsHead.DocEntry);
                                        cmd.Parameters.AddWithValue("@DocNum", InsHead.DocNum);
                                        // Dates are sent as text with a 24-hour clock, e.g.
                                        // "yyyy/MM/dd 14:05:00", not as DateTime parameters. This
                                        // relies on the destination accepting that text form.
                                        cmd.Parameters.AddWithValue("@DocDate", InsHead.DocDate.ToString("yyyy/MM/dd HH:mm:ss"));
                                        cmd.Parameters.AddWithValue("@DocDueDate", InsHead.DocDueDate.ToString("yyyy/MM/dd HH:mm:ss"));
                                        cmd.Parameters.AddWithValue("@CardCode", InsHead.CardCode);
                                        cmd.Parameters.AddWithValue("@CardName", InsHead.CardName);
                                        cmd.Parameters.AddWithValue("@Series", InsHead.Series);
                                        cmd.Parameters.AddWithValue("@VatSum", InsHead.VatSum);
                                        cmd.Parameters.AddWithValue("@DiscPrcnt", InsHead.DiscPrcnt);
                                        cmd.Parameters.AddWithValue("@DiscSum", InsHead.DiscSum);
                                        cmd.Parameters.AddWithValue("@DocTotal", InsHead.DocTotal);
                                        cmd.Parameters.AddWithValue("@SlpCode", InsHead.SlpCode);
                                        cmd.Parameters.AddWithValue("@U_NCF", InsHead.U_NCF);
                                        cmd.Parameters.AddWithValue("@U_Tipo_NCF", InsHead.U_Tipo_NCF);
                                        cmd.Parameters.AddWithValue("@U_NCF_Modificado", InsHead.U_NCF_Modificado);
                                        cmd.Parameters.AddWithValue("@U_TIPO_FACTURA", InsHead.U_TIPO_FACTURA);
                                        cmd.Parameters.AddWithValue("@companyDB", InsHead.companyDB);
                                        cmd.Parameters.AddWithValue("@isIns", InsHead.isIns);
                                        cmd.Parameters.AddWithValue("@Comments", InsHead.Comments);
                                        cmd.Parameters.AddWithValue("@DocEntry_Run", InsHead.DocEntry);
                                        cmd.Parameters.AddWithValue("@DocNum_Run", InsHead.DocNum);
                                        cmd.Parameters.AddWithValue("@ContSap", ContSap);
                                        cmd.Parameters.AddWithValue("@companyDB_Run", InsHead.companyDB);
                                        cmd.Parameters.AddWithValue("@ControlCode", ControlCode);
                                        cmd.Parameters.AddWithValue("@ContSapCuota", ContSapCuota);
                                        cmd.Parameters.AddWithValue("@Vendedor_Run", Vendedor_Run);
                                        cmd.Parameters.AddWithValue("@Programada", Programada.ToString("yyyy/MM/dd HH:mm:ss"));
                                        cmd.Parameters.AddWithValue("@ExportedHasProblem", ExportedHasProblem.ToString());
                                        cmd.Parameters.AddWithValue("@ExporteTrys", ExporteTrys);
                                        cmd.Parameters.AddWithValue("@Exception", Exception);
                                        try
                                        {
                                            // Because both inserts share one command, an error in
                                            // either one lands in the same catch.
                                            ins = cmd.ExecuteNonQuery();
                                            bandSap = true;
                                        }
                                        catch (Exception ex)
                                        {
                                            GrabaFile(tmp_path_L, ex.Message.ToString() + "vendedor:" + Vendedor);
                                            try
                                            {
                                                // A failed header insert rolls back everything
                                                // written for earlier returns in this call as well.
                                                // If the rollback itself throws, that second error
                                                // is also logged before returning false.
                                                Trans.Rollback();
                                                return false;
                                            }
                                            catch (Exception ex2)
                                            {
                                                GrabaFile(tmp_path_L, ex2.Message.ToString() + "vendedor:" + Vendedor);
                                                return false;
                                            }
                                        }
                                        //****FIN INSERTA CABECERA SAP

                                        //INSERTA DETALLE SAP
                                        //**TRAE DETALLE DE LA DEVOLUCION
                                        dt_Detalle = new DataTable();
                                        da = new OleDbDataAdapter();

                                        // The extra markers follow the vendor marker already in MySQL_Det.
                                        // The parameters below must be added in the same order:
                                        // vendor, company, sequence, document. Together these
                                        // narrow the lines to the one return being processed.
                                        MySQL = MySQL_Det + " and compania_3013 = ?" +
                                                " and sec_ent_3013 = ?" +
                                                " and doc_ent_3013 = ?";

                                        // Cmd still belongs to the source connection. Its
                                        // parameters are cleared and the salesperson is added
                                        // again first, because the reused MySQL_Det text keeps its
                                        // own marker ahead of the three appended ones.
                                        Cmd.CommandText = MySQL;
                                        Cmd.Parameters.Clear();
                                        Cmd.Parameters.AddWithValue("@Vendedor", Vendedor);
                                        Cmd.Parameters.AddWithValue("@compania_3013", _compania_3013);
                                        Cmd.Parameters.AddWithValue("@sec_ent_3013", _sec_ent_3013);
                                        Cmd.Parameters.AddWithValue("@doc_ent_3013", _doc_ent_3013);
                                        da.SelectCommand = Cmd;
                                        da.Fill(dt_Detalle);
                                        //***Fin DETALLE

                                        Int64 RowsLine = dt_Detalle.Rows.Count;
                                        //INSERTA DETALLE SAP
                                        try
                                        {
                                            // Replacing the array keeps its length equal to this
                                            // return's line count, so the index h below stays in
                                            // range. A return with no lines gives an empty array,
                                            // and no RRR1 row is written for it.
                                            ED_Sap.LDevoluciones_Sap_Detalle = new E_Ins_DevolucionDetalle_SAP[RowsLine];
                                            //****RELLENA DETALLE****
                                            for (int h = 0; h < RowsLine; h++)
                                            {
                                                E_Ins_DevolucionDetalle_SAP InsDeta = new E_Ins_DevolucionDetalle_SAP();
                                                ED_Sap.LDevoluciones_Sap_Detalle[h] = InsDeta;
                                                InsDeta.DocEntry = serial_sap;
                                                // The line number is unboxed as Int32 and later sent
                                                // as its string form in the @LineNum parameter.
                                                InsDeta.LineNum = (Int32)dt_Detalle.Rows[h]["n_linea_3013a"];
                                                InsDeta.ItemCode = dt_Detalle.Rows[h]["articulo_3013a"].ToString().Trim();
                                                InsDeta.Dscription = dt_Detalle.Rows[h]["descr_3003"].ToString().Trim();
                                                InsDeta.Quantity = (Decimal)dt_Detalle.Rows[h]["cant_art_l_3013a"];
                                                InsDeta.Price = (Decimal)dt_Detalle.Rows[h]["precio_bl_3013a"];
                                                // descuento_p_3013c comes from reg3013c joined on
                                                // the document only. Every line of a return
                                                // therefore gets the same discount percentage as its
                                                // header.
                                                InsDeta.DiscPrcnt = (Decimal)dt_Detalle.Rows[h]["descuento_p_3013c"];
                                                InsDeta.LineTotal = (Decimal)dt_Detalle.Rows[h]["importe_3013a"];
                                                InsDeta.WhsCode = dt_Detalle.Rows[h]["almacen_3013a"].ToString().Trim();
                                                InsDeta.TaxCode = dt_Detalle.Rows[h]["impuesto_3013b"].ToString().Trim();

                                                // The company for each line is chosen from the
                                                // line's warehouse code, not from the header's
                                                // branch, so one return can have lines tagged with
                                                // different companies. "A11" maps to "SDM", a code
                                                // the header switch never produces. Unlisted codes
                                                // fall to "Stgo".
                                                switch (InsDeta.WhsCode)
                                                {
                                                    //*STGO
                                                    case "A01":
                                                        InsDeta.companyDB = "Stgo";
                                                        break;

                                                    //*STO DOMINGO
                                                    case "B01":
                                                        InsDeta.companyDB = "S.D.";
                                                        break;

                                                    //*NAPA DR
                                                    case "A03":
                                                        InsDeta.companyDB = "NAPADR";
                                                        break;
                                                    //*NAPA SD
                                                    case "B03":
                                                        InsDeta.companyDB = "NAPA SD";
                                                        break;

                                                    //*SUPLIMOV
                                                    case "B09":
                                                        InsDeta.companyDB = "Suplimov";
                                                        break;
                                                    case "A11":
                                                        InsDeta.companyDB = "SDM";
                                                        break;

                                                    default:
                                                        InsDeta.companyDB = "Stgo";
                                                        break;
                                                }
                                                InsDeta.UomCode = dt_Detalle.Rows[h]["t_unidad_l_3013a"].ToString().Trim();

                                                //Inserta detalle a SAP
                                                MySQL = "insert RRR1 values (?,?,?,?,?,?,?,?,?,?,?,?)";

                                                cmd.CommandText = MySQL;
                                                cmd.Parameters.Clear();
                                                cmd.Parameters.AddWithValue("@DocEntry", InsDeta.DocEntry);
                                                cmd.Parameters.AddWithValue("@LineNum", InsDeta.LineNum.ToString());
                                                cmd.Parameters.AddWithValue("@ItemCode", InsDeta.ItemCode);
                                                cmd.Parameters.AddWithValue("@Dscription", InsDeta.Dscription);
                                                cmd.Parameters.AddWithValue("@Quantity", InsDeta.Quantity);
                                                cmd.Parameters.AddWithValue("@Price", InsDeta.Price);
                                                cmd.Parameters.AddWithValue("@DiscPrcnt", InsDeta.DiscPrcnt);
                                                cmd.Parameters.AddWithValue("@LineTotal", InsDeta.LineTotal);
                                                cmd.Parameters.AddWithValue("@WhsCode", InsDeta.WhsCode);
                                                cmd.Parameters.AddWithValue("@TaxCode", InsDeta.TaxCode);
                                                cmd.Parameters.AddWithValue("@companyDB", InsDeta.companyDB);
                                                cmd.Parameters.AddWithValue("@UomCode", InsDeta.UomCode);
                                                try
                                                {
                                                    // Each line is a separate command on the same
                                                    // transaction, so a failure at any line undoes every
                                                    // header and line written earlier in this call.
                                                    ins = cmd.ExecuteNonQuery();
                                                    bandSap = true;
                                                }
                                                catch (Exception ex)
                                                {
                                                    GrabaFile(tmp_path_L, ex.Message.ToString() + "vendedor:" + Vendedor);
                                                    string Error = ex.Message.ToString().ToUpper();
                                                    try
                                                    {
                                                        Trans.Rollback();
                                                        return false;
                                                    }
                                                    catch (Exception)
                                                    {
                                                        return false;
                                                    }
                                                }

                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            // Catches errors in building a line, for example a
                                            // DBNull quantity, price or amount failing its decimal
                                            // cast. It logs the error and returns false.
                                            GrabaFile(tmp_path_L, ex.Message.ToString() + "vendedor:" + Vendedor);
                                            return false;
                                        }
                                        //****FIN INSERTA DETALLE

                                    }

                                }
                                catch (Exception ex)
                                {
                                    // Catches header-level failures such as the Int32.Parse and
                                    // DateTime casts above.
                                    GrabaFile(tmp_path_L, ex.Message.ToString() + "vendedor:" + Vendedor);
                                    return false;
                                }
                                //****FIN INSERTA SAP
                            }
                            catch (Exception ex)
                            {
                                // Catches errors from opening the source connection or running the
                                // header query.
                                GrabaFile(tmp_path_L, ex.Message.ToString() + "vendedor:" + Vendedor);
                                return false;
                            }
                        }


                        //****COMMIT A BD
                        if (Act_Status_Trans(Vendedor, "DE"))
                        {
                            Trans.Commit();
                            return true;
                        }
                        else
                        {
                            GrabaFile(tmp_path_L, "#0045 ERROR ACTUALIZANDO STATUS DE DEVOLUCIONES PARA EL VENDEDOR:" + Vendedor);
                            Trans.Rollback();
                            return false;
                        }
                        //****FIN
                    }
                    catch (Exception ex)
                    {
                        // Catches failures to open the destination connection, to begin the
                        // transaction, or to commit or roll back at the end.
                        GrabaFile(tmp_path_L, ex.Message.ToString() + "vendedor:" + Vendedor);
                        return false;
                    }
                }

            }
            catch (Exception ex)
            {
                // Last-resort handler. Unlike the inner handlers, it logs the message without the
                // salesperson id.
                GrabaFile(tmp_path_L, ex.Message.ToString());
                return false;
            }
        }
        #endregion
    }
}
