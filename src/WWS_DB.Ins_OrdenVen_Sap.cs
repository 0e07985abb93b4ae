/*
 * Copies one seller's pending sales orders from the source database into the ORDR, DB_RUN and RDR1
 * tables on a second database, with every write on the second connection under one transaction.
 * Each row of the header query (orders of the seller whose audito_3203 is not 'X') drives one pass
 * of a loop. Each pass draws a number from the SQ_ORDR_SAP sequence, inserts a header row into
 * ORDR together with a tracking row in DB_RUN, then reads the order's lines from the source and
 * inserts them into RDR1 under the same number. Branch names and warehouse codes are mapped to
 * company labels separately for the header and for the lines. After all orders are written,
 * Act_Status_Trans decides whether the batch is committed or rolled back, and failures are logged
 * through GrabaFile to a log path built from today's date in ddMMyy form.
 */
using System;
using System.Web;
using System.Data;
using System.Web.Services;
using System.Timers;

using System.Data.OleDb;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Security;

namespace WSV001
{
    public partial class WWS_DB
    {
        //--------------------------------
        //------ORDENES de   VENTAS-------
        //--------------------------------
        public bool Ins_OrdenVen_Sap(string Vendedor)
        {
            //---------------------------
            var mens = "";
            long Registros = 0;
            // Collects the header objects built during this call; its detail array is replaced for
            // each order, so after the loop it holds only the last order's lines.
            E_OrdenVentas_SAP ObjReceive = new E_OrdenVentas_SAP();
            //---------------------------
            bool OKTransaction = false;
            // ObjType, IVA, Usuario, CantidadIntentos and Status are fixed values written into
            // every DB_RUN record.
            string ObjType = "17";
            string IVA = "0";
            int CantidadIntentos = 0;
            string Usuario = "CALVETIA";
            DateTime FechaUltimoIntento = DateTime.Now;
            DBNull MensajeRespuesta = DBNull.Value;
            int Status = 0;
            string RemSAP_ERROR = "";
            // Reassigned for each order from the seller's branch column, and used only to choose
            // the header's company label.
            string Sucursal = "";
            //---------------------------
            tmp_path_L = MyPATH_LOG + DateTime.Today.ToString("ddMMyy");
            //---------------
            MySQL = "SELECT compania_3203, sec_ped_3203, doc_ped_3203, fecha_3203, cliente_3203, vendedor_3203, " +
                "descuento_3203, impuesto_3203, valor_3203, cant_art_3203, isnull(comenta_3203h, '') as comenta_3203h, " +
                " isnull(nombre_2005, '') as nombre_2005, " +
                "altitud_2005, " +
                "serie_ped_0113a, sucursal_0113a, " +  
                " isnull(direc_2005p, '') as direc_2005p " +
                " from reg3203 " +
                " left join reg3203c on doc_ped_3203 = doc_ped_3203c " +
                " and sec_ped_3203 = sec_ped_3203c and n_linea_3203c = 1 " +
                 " left join reg3203h on doc_ped_3203 = doc_ped_3203h and sec_ped_3203 = sec_ped_3203h and n_linea_3203h = 1 " +
                "left join reg2005  on cliente_3203 = cliente_2005 " +
                "left join reg0113a on vendedor_3203 = usuario_0113a " +
                "left join reg3203ss on compania_3203 = compania_3203ss and sec_ped_3203 = sec_ped_3203ss " +
                "and doc_ped_3203 = doc_ped_3203ss and cliente_3203 = cliente_3203ss " +
                "left join reg2005p on cliente_3203 = cliente_2005p and n_linea_3203ss = n_linea_2005p " +
                "where audito_3203 != 'X' and vendedor_3203 = ?";
            //---------------
            string MySQL2 = "SELECT compania_3203,sec_ped_3203,doc_ped_3203,fecha_3203,cliente_3203,vendedor_3203, "+
                "descuento_3203,impuesto_3203,valor_3203,cant_art_3203, " +
                "compania_3203a,sec_ped_3203a, doc_ped_3203a,n_linea_3203a, articulo_3203a, almacen_3203a," +
                "cant_art_l_3203a, t_unidad_l_3203a, precio_bl_3203a,importe_3203a, isnull(descuento_p_3203c, 0) as descuento_p_3203c, " +
                "isnull(comenta_3203h, '') as comenta_3203h, " +
                "isnull(nombre_2005, '') as nombre_2005, " +
                "altitud_2005, " +
                "isnull(descr_3003, '') as descr_3003, " +
                "isnull(impuesto_3203b, '') as impuesto_3203b " +
                "from reg3203 " +
                "left join reg2005  on cliente_3203 = cliente_2005, reg3203a " +
                "left join reg3003  on articulo_3203a = articulo_3003 " +
                "left join reg3203b on sec_ped_3203a = sec_ped_3203b and doc_ped_3203a = doc_ped_3203b and n_linea_3203a = n_linea_3203b " +
                "left join reg3203c on doc_ped_3203a = doc_ped_3203c and sec_ped_3203a = sec_ped_3203c and n_linea_3203a = n_linea_3203c " +
                "left join reg3203h on doc_ped_3203a = doc_ped_3203h and sec_ped_3203a = sec_ped_3203h and n_linea_3203a = n_linea_3203h " +
                "where doc_ped_3203 = doc_ped_3203a " +
                "and sec_ped_3203 = sec_ped_3203a " +
                "and audito_3203 != 'X' and vendedor_3203 = ?";
            // This outermost handler also catches exceptions thrown while the OleDbConnection
            // object is constructed, which happens before any transaction exists; they are logged
            // and the method returns false.
            try
            {
                using (OleDbConnection conectar2 = new OleDbConnection(MyConnectionString_02))
                {
                    try
                    {
                        conectar2.Open();
                        // Every sequence read and insert below is enlisted in this one
                        // transaction, so a seller's orders are either all kept by the final
                        // Commit or all undone by a Rollback.
                        OleDbTransaction Transaction2 = conectar2.BeginTransaction();
                        OleDbCommand com2 = conectar2.CreateCommand();
                        com2.Transaction = Transaction2;

                        // The source connection is used only for reading, and its commands run
                        // outside Transaction2.
                        using (OleDbConnection conectar = new OleDbConnection(MyConnectionString))
                        {
                            DataTable Tabla00 = new DataTable();
                            DataTable Tabla01 = new DataTable();
                            DataTable Tabla02 = new DataTable();
                            DataTable Tabla_Tax = new DataTable();
                            try
                            {
                                conectar.Open();
                                OleDbCommand com = conectar.CreateCommand();

                                // MySQL is a member of WWS_DB, not a local, so this method
                                // overwrites it several times. Each row of this query is treated
                                // as one order to copy, and the left joins that can find no match
                                // are wrapped in isnull to yield empty text.
                                com.CommandText = MySQL;
                                // OleDb binds parameters by position, so the seller code fills the
                                // single placeholder in vendedor_3203 = ?.
                                com.Parameters.AddWithValue("?", Vendedor);
                                Tabla00 = new DataTable("DT00");
                                Tabla01 = new DataTable("DT01");
                                Tabla02 = new DataTable("DT02");
                                //-----
                                OleDbDataAdapter da2 = new OleDbDataAdapter();
                                da2.SelectCommand = com;
                                //------
                                da2.Fill(Tabla01);
                                //--------
                                long cantidad = Tabla01.Rows.Count;
                                // When there are no rows, the method returns before any insert.
                                // Transaction2 stays uncommitted and ends when the using block
                                // disposes conectar2.
                                if (cantidad <= 0)
                                {
                                    GrabaFile(tmp_path_L, "no se encontro documento a Sincronizar vendedor:" + Vendedor);
                                    return false;
                                } // cantidad == 0

                                //-------------------
                                try
                                {
                                    //-------
                                    ObjReceive.LOrdenVentas_Sap_Head = new E_Ins_OrdenVentasEnc_SAP[cantidad];
                                    // Both header arrays are sized by the number of header rows,
                                    // so they have one slot per order pass of the loop.
                                    ObjReceive.LOrdenVentas_Sap_Detalle = new E_Ins_OrdenVentasDetalle_SAP[cantidad];
                                    E_Ins_OrdenVentasEnc_SAP[] LOV = new E_Ins_OrdenVentasEnc_SAP[cantidad];
                                    E_Ins_OrdenVentasDetalle_SAP[] LDOV = new E_Ins_OrdenVentasDetalle_SAP[cantidad];
                                    //------
                                    for (int Con_A = 0; Con_A < cantidad; Con_A++)
                                    {
                                        //----- Obtener SERIAL de SAP
                                        MySQL = "select NEXT VALUE FOR SQ_ORDR_SAP as Serial_SAP";
                                        OleDbCommand com3 = conectar2.CreateCommand();
                            
                                        // The command is enlisted in Transaction2 because OleDb
                                        // refuses to run a command on a connection that has a
                                        // pending local transaction unless the command carries
                                        // that transaction.
                                        com3 = conectar2.CreateCommand();
                                        com3.Transaction = Transaction2;
                                        com3.CommandText = MySQL;

                                        // A new table is created on each pass, so row 0 always
                                        // holds the number just drawn and never the previous
                                        // order's number.
                                        Tabla00 = new DataTable("DT00");

                                        OleDbDataAdapter da3 = new OleDbDataAdapter();
                                        da3.SelectCommand = com3;
                                        // NEXT VALUE FOR is SQL Server sequence syntax, and SQL
                                        // Server does not give back drawn sequence values on
                                        // rollback, so an aborted batch leaves gaps in DocEntry
                                        // numbers.
                                        da3.Fill(Tabla00);
                                        //-------
                                        long cantidad_Detalle = Tabla00.Rows.Count;
                                        //--------- Se agrega para tratar de corregir Error DocNum no puede ser NULL
                                        int Serial_SAP = 0;
                                        // When the result has no row, or the value comes back as a
                                        // type other than int, the unboxing cast throws and
                                        // Serial_SAP stays 0. The header and all of its lines are
                                        // then written with DocEntry 0.
                                        try
                                        {
                                            Serial_SAP = (int)Tabla00.Rows[0]["Serial_SAP"];
                                        }
                                        catch (Exception EX1)
                                        {
                                            Serial_SAP = 0;
                                        }
                                        //-------------
                                        E_Ins_OrdenVentasEnc_SAP ELOVS = new E_Ins_OrdenVentasEnc_SAP();
                                        // The array stores a reference, so the fields filled in
                                        // below are visible through ObjReceive.
                                        ObjReceive.LOrdenVentas_Sap_Head[Con_A] = ELOVS;
                                        //-------------

                                        ELOVS.DocEntry = Serial_SAP;
                                        //-----
                                        string compania_3203 = Tabla01.Rows[Con_A]["compania_3203"].ToString().Trim();
                                        // These three keys identify the order in the source, and
                                        // they filter the detail query for this order further
                                        // down.
                                        string sec_ped_3203 = Tabla01.Rows[Con_A]["sec_ped_3203"].ToString().Trim();
                                        string doc_ped_3203 = Tabla01.Rows[Con_A]["doc_ped_3203"].ToString().Trim();
                                        string serie_ped_0113a = Tabla01.Rows[Con_A]["serie_ped_0113a"].ToString().Trim();
                                        
                                        // DocNum is the source document number as text, while
                                        // DocEntry is the number drawn from the sequence.
                                        ELOVS.DocNum = Tabla01.Rows[Con_A]["doc_ped_3203"].ToString().Trim();
                                        // DocDate and DocDueDate both come from fecha_3203. A null
                                        // date makes the cast throw, and the handler around the
                                        // order loop rolls back the whole batch.
                                        ELOVS.DocDate = (DateTime)Tabla01.Rows[Con_A]["fecha_3203"];
                                        ELOVS.DocDueDate = (DateTime)Tabla01.Rows[Con_A]["fecha_3203"];
                                        ELOVS.CardCode = Tabla01.Rows[Con_A]["cliente_3203"].ToString().Trim();
                                        ELOVS.CardName = Tabla01.Rows[Con_A]["nombre_2005"].ToString().Trim();

                                        ELOVS.NumAtCard = "";
                                        // int.Parse throws when the series is empty or not
                                        // numeric. For example, when no reg0113a row matches, the
                                        // DBNull becomes "" and the whole batch is rolled back.
                                        ELOVS.Series = int.Parse(serie_ped_0113a);
                                        // These unboxing casts need the columns to come back
                                        // exactly as decimal; a null or any other numeric type
                                        // throws and aborts the batch.
                                        ELOVS.VatSum = (decimal)Tabla01.Rows[Con_A]["impuesto_3203"];
                                        ELOVS.DiscPrcnt = 0;
                                        ELOVS.DiscSum = (decimal)Tabla01.Rows[Con_A]["descuento_3203"];
                                        ELOVS.DocTotal = (decimal)Tabla01.Rows[Con_A]["valor_3203"];
                                        // The seller code passed in must be numeric, or the parse
                                        // throws and no order of the batch is kept.
                                        ELOVS.SlpCode = int.Parse(Vendedor);
                                        ELOVS.U_NCF = "";
                                        // U_Tipo_NCF takes the customer's altitud_2005 value as
                                        // text, which is an empty string when the customer join
                                        // finds no row.
                                        ELOVS.U_Tipo_NCF = Tabla01.Rows[Con_A]["altitud_2005"].ToString().Trim();
                                        ELOVS.U_TIPO_FACTURA = "";

                                        Sucursal = Tabla01.Rows[Con_A]["sucursal_0113a"].ToString().Trim();
                                        ELOVS.Address = Tabla01.Rows[Con_A]["direc_2005p"].ToString().Trim();// campo nuevo
                                        // Header company comes from the seller's branch. For
                                        // example, "CALVETIA Santo Domingo" gives "S.D.", while
                                        // "N/A", "CALVETIA Santiago" and any unlisted name all
                                        // give "Stgo".
                                        switch (Sucursal)
                                        {
                                            case "N/A":
                                                ELOVS.companyDB = "Stgo";
                                                break;
                                            case "CALVETIA Santiago":
                                                ELOVS.companyDB = "Stgo";
                                                break;
                                            case "CALVETIA Santo Domingo":
                                                ELOVS.companyDB = "S.D.";
                                                break;
                                            case "SUPLI Santo Domingo":
                                                ELOVS.companyDB = "Norlatra";
                                                break;
                                            case "NAPA Santiago":
                                                ELOVS.companyDB = "NAPADR";
                                                break;
                                            case "NAPA Santo Domingo":
                                                ELOVS.companyDB = "NAPA SD";
                                                break;

                                            default:
                                                ELOVS.companyDB = "Stgo";
                                                break;
                                        }
                                        // Every header is written with isIns set to 0.
                                        ELOVS.isIns = 0;
                                        ELOVS.Comments = Tabla01.Rows[Con_A]["comenta_3203h"].ToString().Trim();
                                        //-------
                                        //-------Inserta Head
                                        MySQL = "insert ORDR values (?,?,?,?,?,?,'',?,?,?,?,?,?,?,?,?,?,?,?,?)";
                                        //---------- INSERTA TABLA INTERMEDIA

                                        MySQL +=  " insert DB_RUN values (?,?,?,?,?,?,?,?,?,?,?,?)";
                                        // The header insert and the DB_RUN insert share one
                                        // command text, so a single ExecuteNonQuery writes both.
                                        // ORDR has 19 placeholders, with a literal empty string as
                                        // its seventh value instead of NumAtCard, and DB_RUN has
                                        // 12 more. The 31 AddWithValue calls must follow both
                                        // tables' column order.
                                        com2.CommandText = MySQL;
                                        // com2 is reused for every header and every line, so the
                                        // previous statement's parameters must be cleared before
                                        // binding.
                                        com2.Parameters.Clear();
                                        com2.Parameters.AddWithValue("?", ELOVS.DocEntry);
                                        com2.Parameters.AddWithValue("?", ELOVS.DocNum);
                                        // Dates are sent as yyyy/MM/dd HH:mm:ss text, and the
                                        // server converts them to the column type.
                                        com2.Parameters.AddWithValue("?", ELOVS.DocDate.ToString("yyyy/MM/dd HH:mm:ss"));
                                        com2.Parameters.AddWithValue("?", ELOVS.DocDueDate.ToString("yyyy/MM/dd HH:mm:ss"));
                                        com2.Parameters.AddWithValue("?", ELOVS.CardCode);
                                        com2.Parameters.AddWithValue("?", ELOVS.CardName);
                                        com2.Parameters.AddWithValue("?", ELOVS.Series);
                                        com2.Parameters.AddWithValue("?", ELOVS.VatSum);
                                        com2.Parameters.AddWithValue("?", ELOVS.DiscPrcnt);
                                        com2.Parameters.AddWithValue("?", ELOVS.DiscSum);
                                        com2.Parameters.AddWithValue("?", ELOVS.DocTotal);
                                        com2.Parameters.AddWithValue("?", ELOVS.SlpCode);
                                        com2.Parameters.AddWithValue("?", ELOVS.U_NCF);
                                        com2.Parameters.AddWithValue("?", ELOVS.U_Tipo_NCF);
                                        com2.Parameters.AddWithValue("?", ELOVS.U_TIPO_FACTURA);
                                        com2.Parameters.AddWithValue("?", ELOVS.companyDB);
                                        com2.Parameters.AddWithValue("?", ELOVS.isIns);
                                        com2.Parameters.AddWithValue("?", ELOVS.Comments);
                                        com2.Parameters.AddWithValue("?", ELOVS.Address);
                                        // The DB_RUN values start here and repeat the header's
                                        // DocEntry, DocNum and companyDB, which ties the tracking
                                        // row to the ORDR row.
                                        com2.Parameters.AddWithValue("?", ELOVS.DocEntry);
                                        com2.Parameters.AddWithValue("?", ELOVS.DocNum);
                                        com2.Parameters.AddWithValue("?", ObjType);
                                        com2.Parameters.AddWithValue("?", ELOVS.companyDB);
                                        com2.Parameters.AddWithValue("?", IVA);
                                        // The sync record starts with zero attempts and status 0.
                                        // ObjType, IVA, the user and the attempt time are set once
                                        // per call, so every order in the batch gets the same
                                        // values.
                                        com2.Parameters.AddWithValue("?", CantidadIntentos);
                                        com2.Parameters.AddWithValue("?", Usuario);
                                        com2.Parameters.AddWithValue("?", FechaUltimoIntento.ToString("yyyy/MM/dd HH:mm:ss"));
                                        // DBNull.Value.ToString() yields an empty string, so this
                                        // column receives empty text rather than a database NULL.
                                        com2.Parameters.AddWithValue("?", DBNull.Value.ToString());
                                        com2.Parameters.AddWithValue("?", Status);
                                        com2.Parameters.AddWithValue("?", RemSAP_ERROR);
                                        // The last DB_RUN value records the seller code passed to
                                        // this call.
                                        com2.Parameters.AddWithValue("?", Vendedor);
                                        try
                                        {
                                            // For the two-statement batch, the result is the
                                            // combined affected-row count.
                                            Registros = com2.ExecuteNonQuery();
                                            OKTransaction = true;
                                        }
                                        catch (Exception Ex)
                                        {
                                            // A failed header insert is logged with the seller
                                            // code and then rolled back. If the rollback itself
                                            // throws, the method still returns false without
                                            // logging again.
                                            GrabaFile(tmp_path_L, Ex.Message.ToString() + "vendedor:" + Vendedor);
                                            try
                                            {
                                                Transaction2.Rollback();
                                                return false;
                                            }
                                            catch (Exception ex2_)
                                            {
                                                return false;
                                            }
                                        }
                                        //-------
                                        da2 = new OleDbDataAdapter();
                                        // The detail query is rebuilt for each order. Its
                                        // placeholders bind in textual order: the seller in
                                        // MySQL2's vendedor_3203 = ? first, then company, sequence
                                        // and document.
                                        MySQL = MySQL2 + " and compania_3203a = ?" +
                                            " and sec_ped_3203a = ?" +
                                            " and doc_ped_3203a = ?";
                                        // com still belongs to the source connection. Reusing it
                                        // does not disturb the loop because Tabla01 was already
                                        // filled.
                                        com.CommandText = MySQL;
                                        com.Parameters.Clear();
                                        com.Parameters.AddWithValue("?", Vendedor);
                                        com.Parameters.AddWithValue("?", compania_3203);
                                        com.Parameters.AddWithValue("?", sec_ped_3203);
                                        com.Parameters.AddWithValue("?", doc_ped_3203);
                                        da2.SelectCommand = com;
                                        //
                                        Tabla02 = new DataTable();
                                        //
                                        da2.Fill(Tabla02);
                                        //--------
                                        long cantidad_D02 = Tabla02.Rows.Count;

                                        //-------------

                                        try
                                        {

                                            // The detail array is replaced for each order. If an
                                            // order has no lines, the loop below does nothing and
                                            // only its header and DB_RUN row are written.
                                            ObjReceive.LOrdenVentas_Sap_Detalle = new E_Ins_OrdenVentasDetalle_SAP[cantidad_D02];
                                            for (int Con_B = 0; Con_B < cantidad_D02; Con_B++)
                                            {
                                                //-------inicializa clase bd_record
                                                E_Ins_OrdenVentasDetalle_SAP ELDOVS = new E_Ins_OrdenVentasDetalle_SAP();
                                                ObjReceive.LOrdenVentas_Sap_Detalle[Con_B] = ELDOVS;
                                                //-------
                                                ELDOVS.DocEntry = Serial_SAP;
                                                // The unboxing cast needs n_linea_3203a to be an int
                                                // column; the line number is later bound as text.
                                                ELDOVS.LineNum = (int)Tabla02.Rows[Con_B]["n_linea_3203a"];
                                                ELDOVS.ItemCode = Tabla02.Rows[Con_B]["articulo_3203a"].ToString().Trim();
                                                ELDOVS.Dscription = Tabla02.Rows[Con_B]["descr_3003"].ToString().Trim();
                                                ELDOVS.Quantity = (decimal)Tabla02.Rows[Con_B]["cant_art_l_3203a"];
                                                ELDOVS.Price = (decimal)Tabla02.Rows[Con_B]["precio_bl_3203a"];
                                                // The source query turns a missing reg3203c row into
                                                // 0, so this cast receives a value even when a line
                                                // has no discount row.
                                                ELDOVS.DiscPrcnt = (decimal)Tabla02.Rows[Con_B]["descuento_p_3203c"];
                                                ELDOVS.LineTotal = (decimal)Tabla02.Rows[Con_B]["importe_3203a"];
                                                ELDOVS.WhsCode = Tabla02.Rows[Con_B]["almacen_3203a"].ToString().Trim();
                                                // TaxCode is an empty string when no reg3203b row
                                                // matches the line.
                                                ELDOVS.TaxCode = Tabla02.Rows[Con_B]["impuesto_3203b"].ToString().Trim();
                                                // Line company follows the warehouse, independent of
                                                // the header's branch mapping. For example, a seller
                                                // in "NAPA Santiago" with a line from "B01" gives a
                                                // header labelled "NAPADR" and a line labelled
                                                // "S.D.", and any unlisted warehouse gives "Stgo".
                                                switch (ELDOVS.WhsCode)
                                                {
                                                    case "A01":
                                                        ELDOVS.companyDB = "Stgo";
                                                        break;
                                                    case "B01":
                                                        ELDOVS.companyDB = "S.D.";
                                                        break;
                                                    case "A03":
                                                        ELDOVS.companyDB = "NAPADR";
                                                        break;
                                                    case "B03":
                                                        ELDOVS.companyDB = "NAPA SD";
                                                        break;
                                                    case "B09":
                                                        ELDOVS.companyDB = "Norlatra";
                                                        break;
                                                    case "A11":
                                                        ELDOVS.companyDB = "SDM";
                                                        break;

                                                    default:
                                                        ELDOVS.companyDB = "Stgo";
                                                        break;
                                                }
                                                ELDOVS.UomCode = Tabla02.Rows[Con_B]["t_unidad_l_3203a"].ToString().Trim();
                                                //-------Inserta Det
                                                MySQL = "insert RDR1 values (?,?,?,?,?,?,?,?,?,?,?,?)";
                                                // RDR1 has 12 positional placeholders, so the
                                                // AddWithValue calls below must follow that table's
                                                // column order.
                                                com2.CommandText = MySQL;
                                                com2.Parameters.Clear();
                                                com2.Parameters.AddWithValue("?", ELDOVS.DocEntry);
                                                com2.Parameters.AddWithValue("?", ELDOVS.LineNum.ToString());
                                                com2.Parameters.AddWithValue("?", ELDOVS.ItemCode);
                                                com2.Parameters.AddWithValue("?", ELDOVS.Dscription);
                                                com2.Parameters.AddWithValue("?", ELDOVS.Quantity);
                                                com2.Parameters.AddWithValue("?", ELDOVS.Price);
                                                com2.Parameters.AddWithValue("?", ELDOVS.DiscPrcnt);
                                                com2.Parameters.AddWithValue("?", ELDOVS.LineTotal);
                                                com2.Parameters.AddWithValue("?", ELDOVS.WhsCode);
                                                com2.Parameters.AddWithValue("?", ELDOVS.TaxCode);
                                                com2.Parameters.AddWithValue("?", ELDOVS.companyDB);
                                                com2.Parameters.AddWithValue("?", ELDOVS.UomCode);
                                                try
                                                {
                                                    Registros = com2.ExecuteNonQuery();
                                                    OKTransaction = true;
                                                }
                                                catch (Exception Ex)
                                                {
                                                    // A failed line insert is logged and rolled back. If
                                                    // that rollback throws, a second Rollback is tried,
                                                    // and an exception from it passes to the handler
                                                    // around the line loop.
                                                    GrabaFile(tmp_path_L, Ex.Message.ToString() + "vendedor:" + Vendedor);
                                                    string Error = Ex.Message.ToString().ToUpper();
                                                    try
                                                    {
                                                        Transaction2.Rollback();
                                                        return false;
                                                    }
                                                    catch (Exception ex2_)
                                                    {
                                                        Transaction2.Rollback();
                                                        return false;
                                                    }
                                                }
                                            }
                                        }
                                        catch (Exception Ex)
                                        {
                                            // Catches conversion errors while building a line,
                                            // such as a null or non-decimal quantity. The rollback
                                            // also undoes the orders already inserted in this
                                            // batch.
                                            GrabaFile(tmp_path_L, Ex.Message.ToString()+ "vendedor:" + Vendedor);
                                            Transaction2.Rollback();
                                            return false;
                                        }

                                    }
                                }
                                catch (Exception Ex)
                                {
                                    // Catches failures anywhere in the order loop that are not
                                    // handled deeper, including header conversions, sequence reads
                                    // and detail queries.
                                    GrabaFile(tmp_path_L, Ex.Message.ToString() + "vendedor:" + Vendedor);
                                    Transaction2.Rollback();
                                    return false;
                                }
                            }
                            catch (Exception Ex)
                            {
                                // Catches failures opening the source connection or filling the
                                // header query.
                                GrabaFile(tmp_path_L, Ex.Message.ToString() + "vendedor:" + Vendedor);
                                Transaction2.Rollback();
                                return false;
                            }
                        } // using (OleDbConnection conectar = new OleDbConnection(MyConnectionString))
                        // Reached only after every order and line was inserted, and after the
                        // source connection has been disposed. The boolean from Act_Status_Trans,
                        // called with the seller and "OV", alone decides between Commit and
                        // Rollback.
                        if (Act_Status_Trans(Vendedor, "OV"))
                        {
                            Transaction2.Commit();
                            return true;
                        }
                        else
                        {
                            Transaction2.Rollback();
                            // The rollback comes before logging, so nothing from this batch
                            // remains on the target.
                            GrabaFile(tmp_path_L, "#00045 ERROR  ACTUALIZANDO STATUS DE ORDEN DE VENTAS vendedor:" + Vendedor);
                            return false;
                        }
                    }
                    catch (Exception Ex)
                    {
                        // Catches failures opening conectar2 or beginning the transaction, and
                        // exceptions thrown by Commit or by a Rollback in an inner handler. No
                        // rollback is tried here; the transaction ends when conectar2 is disposed.
                        GrabaFile(tmp_path_L, Ex.Message.ToString() + "vendedor:" + Vendedor);
                        return false;
                    }
                } // using (OleDbConnection conectar2 = new OleDbConnection(MyConnectionString_02))
            }
            catch (Exception Ex)
            {
                // Last handler for anything thrown outside the inner try, such as while
                // constructing conectar2.
                GrabaFile(tmp_path_L, Ex.Message.ToString()+ "vendedor:" + Vendedor);
                return false;
            }
        }
    }
}
