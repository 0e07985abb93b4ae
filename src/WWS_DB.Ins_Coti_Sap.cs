/*
 * Copies every pending quote of one seller from the source database into local tables, all inside
 * one local transaction. Headers are read first with one query. For each header, a number is drawn
 * from a local sequence, and an OQUT row and a DB_RUN row are inserted in one batch. Then that
 * quote's lines are read and each is inserted into QUT1 under the same number. The field MySQL is
 * reused as the text of each of these statements in turn. The transaction is committed only after
 * all inserts succeed and Act_Status_Trans returns true; every caught error is written to a
 * per-day log file and the method returns false.
 */
using System;
using System.Data;
using System.Data.OleDb;
using Newtonsoft.Json;
namespace WSV001
{
    public partial class WWS_DB
    {
        /// <summary>
        /// Returns true only when every header and line was inserted and the status update
        /// succeeded. Vendedor is bound to every seller filter and must also parse as an Int32,
        /// because it becomes SlpCode; a value such as "A7" throws inside the header loop, which
        /// logs it and returns false.
        /// </summary>
        public bool Ins_Coti_Sap(string Vendedor)
        {
            string Pdoc_num = "";
            long tRows;
            Eh_Cotizacion_SAP Head_Coti_Sap = new Eh_Cotizacion_SAP();
            bool actualiza = false;
            // Category, IVA, CantidadIntentos, USER and the values below are written unchanged
            // into every DB_RUN row of one call.
            string Category = "23";
            string IVA = "0";
            int CantidadIntentos = 0;
            string USER = "CALVETIA";
            // Read once, so all DB_RUN rows written by one call share the same timestamp.
            DateTime tmp_fecha = DateTime.Now;
            // DBNull.ToString() returns an empty string, so DB_RUN receives "" here rather than a
            // database NULL.
            DBNull MensajeRespuesta = DBNull.Value;
            int not_seen_yet = 0;
            string resp_adic = "";
            string Location = "";
            // Appends the day as six digits, day-month-year, so each day's messages go to a
            // separate log file.
            tmp_path_L = MyPATH_LOG + DateTime.Today.ToString("ddMMyy");
            MySQL = "SELECT compania_3201,sec_cot_3201,doc_cot_3201,fecha_3201,cliente_3201,vendedor_3201, " +
                "descuento_3201,impuesto_3201,valor_3201,cant_art_3201, isnull(descuento_p_3201c, 0) as descuento_p_3201c, " +
                "isnull(comenta_3201h, '') as comenta_3201h, isnull(nombre_2005, '') as nombre_2005, altitud_2005, serie_cot_0113a," +
                " sucursal_0113a from reg3201 left join reg3201c on doc_cot_3201 = doc_cot_3201c and sec_cot_3201 = sec_cot_3201c and n_linea_3201c = 1" +
                " left join reg3201h on doc_cot_3201 = doc_cot_3201h and sec_cot_3201 = sec_cot_3201h and n_linea_3201h = 1 " +
                "left join reg2005  on cliente_3201 = cliente_2005 left join reg0113a on vendedor_3201 = usuario_0113a " +
                "where audito_3201 != 'X' and vendedor_3201 = ?";

            // A line with no reg3201b row is still returned, with an empty tax code. The inner
            // join on reg2005 drops quotes whose client is missing there.
            string MySQL_Det = "SELECT compania_3201,sec_cot_3201,doc_cot_3201,fecha_3201,cliente_3201,vendedor_3201," +
                                "descuento_3201,impuesto_3201,valor_3201,cant_art_3201, compania_3201a,sec_cot_3201a," +
                                " doc_cot_3201a,n_linea_3201a, articulo_3201a, almacen_3201a,cant_art_l_3201a," +
                                " t_unidad_l_3201a, precio_bl_3201a,importe_3201a, isnull(descuento_p_3201c, 0) as descuento_p_3201c," +
                                " isnull(comenta_3201h, '') as comenta_3201h, isnull(nombre_2005, '') as nombre_2005," +
                                " altitud_2005, isnull(descr_3003, '') as descr_3003, isnull(impuesto_3201b, '') as impuesto_3201b" +
                                " from reg3201 inner join reg2005  on cliente_3201 = cliente_2005, reg3201a" +
                                " left join reg3003  on articulo_3201a = articulo_3003" +
                                " left join reg3201b on sec_cot_3201a = sec_cot_3201b and doc_cot_3201a = doc_cot_3201b and n_linea_3201a = n_linea_3201b" +
                                " left join reg3201c on doc_cot_3201a = doc_cot_3201c and sec_cot_3201a = sec_cot_3201c and n_linea_3201a = n_linea_3201c" +
                                " left join reg3201h on doc_cot_3201a = doc_cot_3201h and sec_cot_3201a = sec_cot_3201h and n_linea_3201a = n_linea_3201h" +
                                " where doc_cot_3201 = doc_cot_3201a and sec_cot_3201 = sec_cot_3201a and audito_3201 != 'X' and vendedor_3201 = ?";

            //Insert del Head y del details en SAP
            try
            {
                //Conexion Local
                using (OleDbConnection myConnection_lo = new OleDbConnection(MyConnectionString_02))
                {
                    try
                    {
                        // The local transaction is begun before any source read and is shared by
                        // every insert and every sequence read below.
                        myConnection_lo.Open();
                        OleDbTransaction myTrans_L;
                        myTrans_L = myConnection_lo.BeginTransaction();
                        OleDbCommand myCommand_L = myConnection_lo.CreateCommand();
                        myCommand_L.Transaction = myTrans_L;
                        // Connection VEND PRO
                        using (OleDbConnection myConnection_01 = new OleDbConnection(MyConnectionString))
                        {
                            // DT00 receives the sequence value, DT01 the headers and DT02 the
                            // lines of one quote at a time.
                            DataTable DT00 = new DataTable();
                            DataTable DT01 = new DataTable();
                            DataTable DT02 = new DataTable();
                            DataTable DT03 = new DataTable();
                            try
                            {
                                myConnection_01.Open();
                                OleDbCommand myCommand01 = myConnection_01.CreateCommand();
                                myCommand01.CommandText = MySQL;
                                // OleDb binds ? markers by position, not by name, so this single
                                // value fills vendedor_3201 = ?.
                                myCommand01.Parameters.AddWithValue("@Vendedor", Vendedor);
                                DT00 = new DataTable("DT00");
                                DT01 = new DataTable("DT01"); //Head
                                DT02 = new DataTable("DT02"); //Detail
                                OleDbDataAdapter ad = new OleDbDataAdapter();
                                ad.SelectCommand = myCommand01;
                                ad.Fill(DT01);
                                //Busca el numero de registros
                                long Rows_tr = DT01.Rows.Count;
                                // With no pending quotes, the method logs and returns false; the
                                // transaction opened above is never committed.
                                if (Rows_tr <= 0) { GrabaFile(tmp_path_L, "No se encontraron Cotizaciones a Pasar para vendedor:" + Vendedor); return false; }
                                try
                                {//1)
                                    //Head
                                    Head_Coti_Sap.LCotiza_Sap_Head = new E_Ins_Cotiza_SAP[Rows_tr];
                                    // This array is replaced for each quote further down, so at
                                    // any moment it holds only the current quote's lines.
                                    Head_Coti_Sap.LCotiza_Sap_Detalle = new E_Ins_CotizaDetalle_SAP[Rows_tr];
                                    // Example: two quotes, the first with three lines, give two
                                    // sequence reads and two OQUT+DB_RUN batches, with three QUT1
                                    // inserts after the first batch, all in the same transaction.
                                    for (int i_l = 0; i_l < Rows_tr; i_l++)
                                    {
                                        // Each header draws its own number inside the local
                                        // transaction. In SQL Server, a value taken by NEXT VALUE
                                        // FOR is not returned on rollback, so a failed run still
                                        // uses up numbers.
                                        MySQL = "select NEXT VALUE FOR SQ_OQUT_SAP as Serial_SAP";
                                        OleDbCommand myCommand00 = myConnection_lo.CreateCommand();
                                        myCommand00 = myConnection_lo.CreateCommand();
                                        myCommand00.Transaction = myTrans_L;
                                        myCommand00.CommandText = MySQL;
                                        DT00 = new DataTable("DT00");
                                        OleDbDataAdapter ad_s = new OleDbDataAdapter();
                                        ad_s.SelectCommand = myCommand00;
                                        ad_s.Fill(DT00);
                                        //Busca el numero de registros
                                        long Rows_h_s = DT00.Rows.Count;
                                        int Serial_SAP = 0;
                                        try
                                        {
                                            // The cast needs the sequence to return an int value.
                                            // An empty result or another type is caught and
                                            // logged, and the quote goes on with DocEntry 0.
                                            Serial_SAP = (int)DT00.Rows[0]["Serial_SAP"];
                                        }
                                        catch (Exception ex)
                                        {
                                            GrabaFile(tmp_path_L, ex.Message.ToString() + "vendedor:" + Vendedor);
                                            Serial_SAP = 0;
                                        }
                                        E_Ins_Cotiza_SAP Item_Cot_Head = new E_Ins_Cotiza_SAP();
                                        Head_Coti_Sap.LCotiza_Sap_Head[i_l] = Item_Cot_Head;
                                        Item_Cot_Head.DocEntry = Serial_SAP;
                                        // These four keys identify the quote and are bound again
                                        // below to select only its lines.
                                        string id_docto = DT01.Rows[i_l]["compania_3201"].ToString().Trim();
                                        string id_sec_cot = DT01.Rows[i_l]["sec_cot_3201"].ToString().Trim();
                                        string id_doc_cot = DT01.Rows[i_l]["doc_cot_3201"].ToString().Trim();
                                        string id_serie_cot = DT01.Rows[i_l]["serie_cot_0113a"].ToString().Trim();
                                        Item_Cot_Head.DocNum = DT01.Rows[i_l]["doc_cot_3201"].ToString().Trim();
                                        // DocDate and DocDueDate both take fecha_3201. A NULL date
                                        // fails the cast and ends the method through the catch
                                        // after the header loop.
                                        Item_Cot_Head.DocDate = (DateTime)DT01.Rows[i_l]["fecha_3201"];
                                        Item_Cot_Head.DocDueDate = (DateTime)DT01.Rows[i_l]["fecha_3201"];
                                        Item_Cot_Head.CardCode = DT01.Rows[i_l]["cliente_3201"].ToString().Trim();
                                        Item_Cot_Head.CardName = DT01.Rows[i_l]["nombre_2005"].ToString().Trim();
                                        Item_Cot_Head.NumAtCard = "";
                                        // An empty or non-numeric series throws FormatException
                                        // here, which ends the whole run with false.
                                        Item_Cot_Head.Series = Int32.Parse(id_serie_cot);
                                        // These casts need decimal columns. descuento_p_3201c is
                                        // wrapped in isnull by the query, but a NULL in
                                        // impuesto_3201, descuento_3201 or valor_3201 fails the
                                        // cast.
                                        Item_Cot_Head.VatSum = (decimal)DT01.Rows[i_l]["impuesto_3201"];
                                        Item_Cot_Head.DiscPrcnt = (decimal)DT01.Rows[i_l]["descuento_p_3201c"];
                                        Item_Cot_Head.DiscSum = (decimal)DT01.Rows[i_l]["descuento_3201"];
                                        Item_Cot_Head.DocTotal = (decimal)DT01.Rows[i_l]["valor_3201"];
                                        Item_Cot_Head.SlpCode = Int32.Parse(Vendedor);
                                        Item_Cot_Head.U_NCF = "";
                                        // A NULL altitud_2005 becomes "" through
                                        // DBNull.ToString().
                                        Item_Cot_Head.U_Tipo_NCF = DT01.Rows[i_l]["altitud_2005"].ToString().Trim();

                                        Item_Cot_Head.U_TIPO_FACTURA = "";
                                        Location = DT01.Rows[i_l]["sucursal_0113a"].ToString().Trim();
                                        // Picks the company from the seller's branch. "N/A",
                                        // "CALVETIA Santiago" and any unlisted branch, including
                                        // an empty one, all give "Stgo"; for example, "NAPA Santo
                                        // Domingo" gives "NAPA SD".
                                        switch (Location)
                                        {
                                            case "N/A":
                                                Item_Cot_Head.companyDB = "Stgo";
                                                break;
                                            case "CALVETIA Santiago":
                                                Item_Cot_Head.companyDB = "Stgo";
                                                break;
                                            case "CALVETIA Santo Domingo":
                                                Item_Cot_Head.companyDB = "S.D.";
                                                break;
                                            case "SUPLI Santo Domingo":
                                                Item_Cot_Head.companyDB = "Norlatra";
                                                break;
                                            case "NAPA Santiago":
                                                Item_Cot_Head.companyDB = "NAPADR";
                                                break;
                                            case "NAPA Santo Domingo":
                                                Item_Cot_Head.companyDB = "NAPA SD";
                                                break;
                                            default:
                                                Item_Cot_Head.companyDB = "Stgo";
                                                break;
                                        }
                                        Item_Cot_Head.isIns = 0;
                                        Item_Cot_Head.Comments = DT01.Rows[i_l]["comenta_3201h"].ToString().Trim();
                                        Item_Cot_Head.Address = "";
                                        //Insert

                                        MySQL = "insert OQUT values (?,?,?,?,?,?,'',?,?,?,?,?,?,?,?,?,?,?,?,?)" +
                                            "insert DB_RUN values (?,?,?,?,?,?,?,?,?,?,?,?)";

                                        // Both statements run as one batch in a single
                                        // ExecuteNonQuery. The OQUT part has 19 markers around a
                                        // literal empty seventh column and the DB_RUN part has 12,
                                        // so the 31 parameters below must stay in exactly this
                                        // order.
                                        myCommand_L.CommandText = MySQL;
                                        // Clearing is required because myCommand_L is reused for
                                        // every header and line; leftover parameters would shift
                                        // the positional binding.
                                        myCommand_L.Parameters.Clear();
                                        myCommand_L.Parameters.AddWithValue("@DocEntry", Item_Cot_Head.DocEntry);
                                        myCommand_L.Parameters.AddWithValue("@DocNum", Item_Cot_Head.DocNum);
                                        // Dates are sent as text in yyyy/MM/dd HH:mm:ss form,
                                        // which the server converts on insert.
                                        myCommand_L.Parameters.AddWithValue("@DocDate", Item_Cot_Head.DocDate.ToString("yyyy/MM/dd HH:mm:ss"));
                                        myCommand_L.Parameters.AddWithValue("@DocDueDate", Item_Cot_Head.DocDueDate.ToString("yyyy/MM/dd HH:mm:ss"));
                                        myCommand_L.Parameters.AddWithValue("@CardCode", Item_Cot_Head.CardCode);
                                        myCommand_L.Parameters.AddWithValue("@CardName", Item_Cot_Head.CardName);
                                        myCommand_L.Parameters.AddWithValue("@Series", Item_Cot_Head.Series);
                                        myCommand_L.Parameters.AddWithValue("@VatSum", Item_Cot_Head.VatSum);
                                        myCommand_L.Parameters.AddWithValue("@DiscPrcnt", Item_Cot_Head.DiscPrcnt);
                                        myCommand_L.Parameters.AddWithValue("@DiscSum", Item_Cot_Head.DiscSum);
                                        myCommand_L.Parameters.AddWithValue("@DocTotal", Item_Cot_Head.DocTotal);
                                        myCommand_L.Parameters.AddWithValue("@SlpCode", Item_Cot_Head.SlpCode);
                                        myCommand_L.Parameters.AddWithValue("@U_NCF", Item_Cot_Head.U_NCF);
                                        myCommand_L.Parameters.AddWithValue("@U_Tipo_NCF", Item_Cot_Head.U_Tipo_NCF);
                                        myCommand_L.Parameters.AddWithValue("@U_TIPO_FACTURA", Item_Cot_Head.U_TIPO_FACTURA);
                                        myCommand_L.Parameters.AddWithValue("@companyDB", Item_Cot_Head.companyDB);
                                        myCommand_L.Parameters.AddWithValue("@isIns", Item_Cot_Head.isIns);
                                        myCommand_L.Parameters.AddWithValue("@Comments", Item_Cot_Head.Comments);
                                        myCommand_L.Parameters.AddWithValue("@Address", Item_Cot_Head.Address);
                                        // The DB_RUN values start here, repeating the header's
                                        // number, document and company so that the run row matches
                                        // its OQUT row.
                                        myCommand_L.Parameters.AddWithValue("@Run_DocEntry", Item_Cot_Head.DocEntry);
                                        myCommand_L.Parameters.AddWithValue("@Run_DocNum", Item_Cot_Head.DocNum);
                                        myCommand_L.Parameters.AddWithValue("@Category", Category);
                                        myCommand_L.Parameters.AddWithValue("@Run_companyDB", Item_Cot_Head.companyDB);
                                        myCommand_L.Parameters.AddWithValue("@IVA", IVA);
                                        myCommand_L.Parameters.AddWithValue("@CantidadIntentos", CantidadIntentos);
                                        myCommand_L.Parameters.AddWithValue("@USER", USER);
                                        myCommand_L.Parameters.AddWithValue("@tmp_fecha", tmp_fecha.ToString("yyyy/MM/dd HH:mm:ss"));
                                        myCommand_L.Parameters.AddWithValue("@MensajeRespuesta", MensajeRespuesta.ToString());
                                        myCommand_L.Parameters.AddWithValue("@not_seen_yet", not_seen_yet);
                                        myCommand_L.Parameters.AddWithValue("@resp_adic", resp_adic);
                                        myCommand_L.Parameters.AddWithValue("@Vendedor", Vendedor);
                                        try
                                        {
                                            // A failure rolls back the whole transaction,
                                            // including quotes already inserted earlier in this
                                            // call. The method returns false whether or not the
                                            // rollback itself succeeds.
                                            tRows = myCommand_L.ExecuteNonQuery();
                                            actualiza = true;
                                        }
                                        catch (Exception ex)
                                        {
                                            GrabaFile(tmp_path_L, ex.Message.ToString() + "vendedor:" + Vendedor);
                                            //Rollback
                                            try
                                            {
                                                myTrans_L.Rollback();
                                                return false;
                                            }
                                            catch (Exception ex1) { return false; }
                                        }
                                        // Lines are read on the source connection with
                                        // myCommand01, whose header text and parameter are
                                        // replaced here.
                                        DT02 = new DataTable();
                                        ad = new OleDbDataAdapter();
                                        // The appended filters narrow MySQL_Det to the current
                                        // quote. The seller marker comes earlier in the text, so
                                        // @Vendedor must be added before the three keys.
                                        MySQL = MySQL_Det +
                                                " and compania_3201 = ?" +
                                                " and sec_cot_3201 = ?" +
                                                " and doc_cot_3201 = ?";
                                        myCommand01.CommandText = MySQL;
                                        myCommand01.Parameters.Clear();
                                        myCommand01.Parameters.AddWithValue("@Vendedor", Vendedor);
                                        myCommand01.Parameters.AddWithValue("@compania", id_docto);
                                        myCommand01.Parameters.AddWithValue("@sec_cot", id_sec_cot);
                                        myCommand01.Parameters.AddWithValue("@doc_cot", id_doc_cot);
                                        ad.SelectCommand = myCommand01;
                                        ad.Fill(DT02);
                                        // A quote whose client is missing from reg2005, or that
                                        // has no lines, gives zero rows; its OQUT and DB_RUN rows
                                        // stay in place with no QUT1 rows.
                                        long Rows_det = DT02.Rows.Count;
                                        try
                                        {
                                            Head_Coti_Sap.LCotiza_Sap_Detalle = new E_Ins_CotizaDetalle_SAP[Rows_det];
                                            for (int j_l = 0; j_l < Rows_det; j_l++)
                                            {
                                                E_Ins_CotizaDetalle_SAP Item_Cot_Det = new E_Ins_CotizaDetalle_SAP();
                                                Head_Coti_Sap.LCotiza_Sap_Detalle[j_l] = Item_Cot_Det;

                                                // Every line takes the header's sequence number,
                                                // which links the QUT1 rows to their OQUT row.
                                                Item_Cot_Det.DocEntry = Serial_SAP;
                                                // The line number must come back as an int for this
                                                // cast; it is later bound as text.
                                                Item_Cot_Det.LineNum = (int)DT02.Rows[j_l]["n_linea_3201a"];
                                                Item_Cot_Det.ItemCode = DT02.Rows[j_l]["articulo_3201a"].ToString().Trim();
                                                Item_Cot_Det.Dscription = DT02.Rows[j_l]["descr_3003"].ToString().Trim();
                                                Item_Cot_Det.Quantity = (decimal)DT02.Rows[j_l]["cant_art_l_3201a"];
                                                Item_Cot_Det.Price = (decimal)DT02.Rows[j_l]["precio_bl_3201a"];
                                                Item_Cot_Det.DiscPrcnt = (decimal)DT02.Rows[j_l]["descuento_p_3201c"];
                                                Item_Cot_Det.LineTotal = (decimal)DT02.Rows[j_l]["importe_3201a"];
                                                Item_Cot_Det.WhsCode = DT02.Rows[j_l]["almacen_3201a"].ToString().Trim();
                                                // The company is chosen per line from the warehouse,
                                                // apart from the header's branch mapping, so a line
                                                // can carry a different company than its header. For
                                                // example, "B09" gives "Norlatra", "A11" gives
                                                // "SDM", and an unlisted code gives "Stgo".
                                                switch (Item_Cot_Det.WhsCode)
                                                {
                                                    case "A01":
                                                        Item_Cot_Det.companyDB = "Stgo";
                                                        break;
                                                    case "B01":
                                                        Item_Cot_Det.companyDB = "S.D.";
                                                        break;
                                                    case "A03":
                                                        Item_Cot_Det.companyDB = "NAPADR";
                                                        break;
                                                    case "B03":
                                                        Item_Cot_Det.companyDB = "NAPA SD";
                                                        break;
                                                    case "B09":
                                                        Item_Cot_Det.companyDB = "Norlatra";
                                                        break;
                                                    case "A11":
                                                        Item_Cot_Det.companyDB = "SDM";
                                                        break;
                                                    default:
                                                        Item_Cot_Det.companyDB = "Stgo";
                                                        break;
                                                }
                                                Item_Cot_Det.TaxCode = DT02.Rows[j_l]["impuesto_3201b"].ToString().Trim();
                                                Item_Cot_Det.UomCode = DT02.Rows[j_l]["t_unidad_l_3201a"].ToString().Trim();
                                                //Insert

                                                MySQL = "insert QUT1 values (?,?,?,?,?,?,?,?,?,?,?,?)";

                                                // QUT1 has 12 markers, matched one-to-one by order
                                                // to the parameters below.
                                                myCommand_L.CommandText = MySQL;
                                                myCommand_L.Parameters.Clear();
                                                myCommand_L.Parameters.AddWithValue("@DocEntry", Item_Cot_Det.DocEntry);
                                                myCommand_L.Parameters.AddWithValue("@LineNum", Item_Cot_Det.LineNum.ToString());
                                                myCommand_L.Parameters.AddWithValue("@ItemCode", Item_Cot_Det.ItemCode);
                                                myCommand_L.Parameters.AddWithValue("@Dscription", Item_Cot_Det.Dscription);
                                                myCommand_L.Parameters.AddWithValue("@Quantity", Item_Cot_Det.Quantity);
                                                myCommand_L.Parameters.AddWithValue("@Price", Item_Cot_Det.Price);
                                                myCommand_L.Parameters.AddWithValue("@DiscPrcnt", Item_Cot_Det.DiscPrcnt);
                                                myCommand_L.Parameters.AddWithValue("@LineTotal", Item_Cot_Det.LineTotal);
                                                myCommand_L.Parameters.AddWithValue("@WhsCode", Item_Cot_Det.WhsCode);
                                                myCommand_L.Parameters.AddWithValue("@TaxCode", Item_Cot_Det.TaxCode);
                                                myCommand_L.Parameters.AddWithValue("@companyDB", Item_Cot_Det.companyDB);
                                                myCommand_L.Parameters.AddWithValue("@UomCode", Item_Cot_Det.UomCode);
                                                try
                                                {
                                                    // As with the header insert, a failed line rolls
                                                    // back every row written so far in this call.
                                                    tRows = myCommand_L.ExecuteNonQuery();
                                                    actualiza = true;
                                                }
                                                catch (Exception ex)
                                                {
                                                    GrabaFile(tmp_path_L, ex.Message.ToString() + "vendedor:" + Vendedor);
                                                    string tmp_st = ex.Message.ToString().ToUpper();
                                                    //Rollback
                                                    try
                                                    {
                                                        myTrans_L.Rollback();
                                                        return false;
                                                    }
                                                    catch (Exception ex1) { return false; }
                                                }
                                            }//Cierre del FoR detalle
                                        }
                                        catch (Exception ex)
                                        {
                                            // A failed line read or a cast error on a line ends
                                            // here. It logs the error and returns false without
                                            // Commit, so the local inserts are never committed.
                                            GrabaFile(tmp_path_L, ex.Message.ToString() + "vendedor:" + Vendedor);
                                            return false;
                                        }
                                    }//Cierre del for Head
                                }
                                catch (Exception ex)
                                {
                                    // Errors while building a header, such as a failed parse or
                                    // cast, end here with false, also without Commit.
                                    GrabaFile(tmp_path_L, ex.Message.ToString() + "vendedor:" + Vendedor);
                                    return false;
                                }
                            }
                            catch (Exception ex)
                            {
                                // Catches failures in opening the source connection or reading the
                                // headers.
                                GrabaFile(tmp_path_L, ex.Message.ToString() + "vendedor:" + Vendedor);
                                return false;
                            }
                        }// Borro conection VEND PRO

                        // Runs only after the source connection is closed and every quote and line
                        // was inserted. The local inserts are committed only if Act_Status_Trans
                        // returns true for the seller with "CO"; otherwise they are rolled back.
                        if (Act_Status_Trans(Vendedor, "CO"))
                        {
                            myTrans_L.Commit();
                            return true;
                        }
                        else
                        {
                            // The fixed code in this message marks a failed status update in the
                            // log.
                            GrabaFile(tmp_path_L, "#00045 ERROR ACTUALIZANDO STATUS DE COTIZACIONES vendedor:" + Vendedor);
                            myTrans_L.Rollback();
                            return false;
                        }

                    }
                    catch (Exception ex)
                    {
                        // Catches errors from opening the local connection, beginning the
                        // transaction, the status call, Commit or Rollback.
                        GrabaFile(tmp_path_L, ex.Message.ToString() + "vendedor:" + Vendedor);
                        return false;
                    }
                }// Cierre de lectura 
            }
            catch (Exception ex)
            {
                // The outermost catch logs anything not handled above, such as a failure to create
                // the local connection, and returns false.
                GrabaFile(tmp_path_L, ex.Message.ToString() + "vendedor:" + Vendedor);
                return false;
            }
        }
    }
}
