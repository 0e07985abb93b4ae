/*
 * Copies one vendor's pending cash receipts and collection payments from the source database
 * (MyConnectionString) into staging tables on a second database (MyConnectionString_02), doing all
 * writes inside one transaction on that second connection. Ins_ReciboIngreso_Sap reads receipt
 * headers and, for each one, writes applied-amount lines to RCT3, payment lines to RCT2, and then
 * a header row to ORCT together with a DB_RUN row. Ins_Cuadre_Sap reads collection headers and
 * writes one CashBalance row plus one DB_RUN row per payment line, taking each DocEntry from a
 * database sequence. Both methods map the branch label to a company database name and log every
 * failure through GrabaFile to a per-day file. Both commit only when Act_Status_Trans accepts the
 * vendor with "RI" or "CU"; otherwise they return false. The instance fields MySQL and tmp_path_L
 * are shared, and every call overwrites them.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Services;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Net.Mail;
using Newtonsoft.Json;

namespace WSV001
{
    public partial class WWS_DB
    {
        /* Inicio de rectinas migrador a SAP ()*/


        // Inserta Recibo de Ingreso en SAP
        // =================================
        public bool Ins_ReciboIngreso_Sap(string Vendedor)
        {
            // Returns true only after every receipt header of the vendor has been processed,
            // Act_Status_Trans(Vendedor, "RI") has succeeded and the transaction has committed. It
            // returns false when the vendor has no pending rows, when an insert error is not
            // ignored, or when a read, cast or parse throws. The locals below that fill the DB_RUN
            // columns stay the same for every receipt of one call: ObjType "24", reversal receipt
            // "0", sync flag 0, reversed flag 0, a fixed user name, an empty remark and one
            // timestamp.
            string cadena_json = "";
            Int64 num_aff = 0;
            E_ReciboC_SAP lreciboingreso_sap = new E_ReciboC_SAP();
            bool exito_consulta = false;
            string ObjTypeRec = "24";
            string ReciboAReversar = "0";
            int SyncSAP = 0;
            string Usuario = "CALVETIA";
            // Read once at entry, so every DB_RUN row written by one call carries the same
            // transaction time, however long the loop runs.
            var fecha_detransaccion = DateTime.Now;
            var NULL = DBNull.Value;
            int Reversado = 0;
            string Obs = "";
            string Sucursal = "";
            // The log path is MyPATH_LOG with today's two-digit day, month and year appended, so
            // all messages of one day go to one file whatever the vendor.
            tmp_path_L = MyPATH_LOG + System.DateTime.Today.ToString("ddMMyy");


            string MyCardCode = "";
            string MyCardName = "";
            string MyCompanyDB = "";
            System.Data.DataTable DT_Enc = new System.Data.DataTable();
            System.Data.DataTable DT_Pago = new System.Data.DataTable();
            System.Data.DataTable DT_Det = new System.Data.DataTable();
            System.Data.DataTable DT_DocNum = new System.Data.DataTable();
            OleDbDataAdapter DA_Query = new OleDbDataAdapter();
            OleDbDataAdapter DA_Query1 = new OleDbDataAdapter();
            OleDbDataAdapter DA_Query2 = new OleDbDataAdapter();

            // The header query takes receipts of the given vendor whose audito_2009 is not 'X' and
            // that have at least one reg2009a line with a positive abono_2009a whose debit
            // document also appears in reg3023. The group by folds the several matching lines of
            // one receipt into one row. Because the left joins supply customer name, vendor name,
            // series and branch, series and branch can come back null when no reg0113a row exists.
            string sql;
            // sql_Det and sql_2009k are bases without a where clause; for each header the loop
            // appends a company, credit-sequence and credit-document filter before use.
            string sql_Det;
            string sql_2009k;

            OleDbCommand cmd2 = new OleDbCommand();
            OleDbCommand cmd1 = new OleDbCommand();
            OleDbCommand cmd3 = new OleDbCommand();
            // Merge Sap RIn
            sql = @" select compania_2009, sec_cre_2009, doc_cre_2009, 
                fecha_2009, cliente_2009, isnull(nombre_2005, '') as Nombre_Cliente, 
                vendedor_2009, abono_2009, isnull(nombre_2003, '') as Nombre_Vendedor, serie_rec_0113a, sucursal_0113a
                from reg2009 left join reg2005 on 
                compania_2005 = compania_2009 and 
                cliente_2005 = cliente_2009 
                left join reg0113a on 
                compania_0113a = compania_2009 and 
                usuario_0113a = vendedor_2009 
                left join reg2003 on 
                compania_2003 = compania_2009 and 
                vendedor_2003 = vendedor_2009 
                inner join reg2009a on 
                compania_2009a = compania_2009 and 
                doc_cre_2009a = doc_cre_2009 and 
                sec_cre_2009a = sec_cre_2009, 
                reg3023 where audito_2009 != 'X' and 
                abono_2009a > 0 and 
                doc_deb_2009a = doc_sal_3023 and 
                vendedor_2009 = ?" +
                @" group by doc_cre_2009, compania_2009, sec_cre_2009, fecha_2009, cliente_2009, nombre_2005, vendedor_2009, nombre_2003,serie_rec_0113a, abono_2009, sucursal_0113a";
            /* Query Detalle REC2009a inicial **/
            sql_Det = @" select compania_2009a, sec_cre_2009a, doc_cre_2009a, 
                        sec_deb_2009a, doc_deb_2009a, abono_2009a
                        from reg2009a  reg2009a ";
            // Query REC2009k inicial
            sql_2009k = @" select sec_cre_2009k, doc_cre_2009k, n_linea_2009k, 
                        tipo_doc_2009k, valor_2009k, descr_2009k, doc_num_2009k
                        from reg2009k ";

            // Catches anything the inner handlers let through, such as an invalid target
            // connection string. It only logs and returns false.
            try
            {
                using (OleDbConnection con_targetdb = new OleDbConnection(MyConnectionString_02))
                {
                    try
                    {
                        con_targetdb.Open();

                        // Every insert runs through command on this transaction, so the rows
                        // written for all receipts of one call are committed or rolled back
                        // together. The source reads use a separate connection that is not part of
                        // it.
                        OleDbTransaction transaction = con_targetdb.BeginTransaction();


                        OleDbCommand command = con_targetdb.CreateCommand();
                        // The same command object serves the RCT3, RCT2 and ORCT inserts. Each use
                        // replaces CommandText and clears Parameters first, so values from the
                        // previous insert cannot carry over.
                        command.Transaction = transaction;
                        /* Consulta Encabezado */
                        using (OleDbConnection con = new OleDbConnection(MyConnectionString))
                        {
                            DT_Enc = new System.Data.DataTable();
                            try
                            {
                                con.Open();
                                /* Encabezado Recibo de ingreso */
                                string query = sql;
                                // command2 runs the header query first and is then reused for the
                                // two detail queries of each header. This works because Fill has
                                // already copied all header rows into DT_Empty before the text
                                // changes.
                                OleDbCommand command2 = con.CreateCommand();
                                command2.CommandText = query;
                                // OleDb binds parameters by the position of the "?" markers and
                                // ignores the names given here. This one value fills vendedor_2009
                                // = ?, and in every insert below the order of the AddWithValue
                                // calls must follow the table's column order.
                                command2.Parameters.AddWithValue("@vendedor", Vendedor);
                                DT_Enc = new System.Data.DataTable("DT00");
                                DA_Query = new OleDbDataAdapter();
                                DA_Query.SelectCommand = command2;
                                DA_Query.Fill(DT_Enc);
                                Int64 row_in = DT_Enc.Rows.Count;
                                // With no pending receipts the method returns false at once,
                                // before writing anything and without calling Act_Status_Trans or
                                // Commit. The return value alone therefore does not separate
                                // "nothing to send" from a failure.
                                if (row_in <= 0 ){ return false; }
                                try
                                {
                                    // Each header row gets one object stored in
                                    // lreciboingreso_sap, which also holds the detail arrays built
                                    // below. The inserts read their values back from these objects
                                    // rather than from the DataTable rows.
                                    lreciboingreso_sap.LReciboIngreso_Sap_Head = new E_Ins_RecibInGreso_SAP[row_in];
                                    for (var HeadIN = 0; HeadIN < row_in; HeadIN++)
                                    {
                                        E_Ins_RecibInGreso_SAP DatosEncaIngreso = new E_Ins_RecibInGreso_SAP();
                                        lreciboingreso_sap.LReciboIngreso_Sap_Head[HeadIN] = DatosEncaIngreso;

                                        // Query Detalle REC2009a  
                                        string compania_2009 = DT_Enc.Rows[HeadIN]["compania_2009"].ToString().Trim();
                                        string Header_Sec_Cre = DT_Enc.Rows[HeadIN]["sec_cre_2009"].ToString().Trim();
                                        string doc_cre_2009 = DT_Enc.Rows[HeadIN]["doc_cre_2009"].ToString().Trim();
                                        // These trimmed values are the three positional parameters
                                        // of both detail queries, so detail and payment lines are
                                        // matched to the header exactly by company, credit
                                        // sequence and credit document as read here.
                                        string NumSerieRec =  DT_Enc.Rows[HeadIN]["serie_rec_0113a"].ToString().Trim();

                                        // Query DT_Enc
                                        DatosEncaIngreso.DocEntry = int.Parse(DT_Enc.Rows[HeadIN]["doc_cre_2009"].ToString().Trim());
                                        // The direct cast requires fecha_2009 to come back as a
                                        // DateTime. A null date throws InvalidCastException, which
                                        // the handler after the header loop logs before returning
                                        // false.
                                        DatosEncaIngreso.DocDate = (DateTime)DT_Enc.Rows[HeadIN]["fecha_2009"];
                                        DatosEncaIngreso.CardCode = DT_Enc.Rows[HeadIN]["cliente_2009"].ToString().Trim();
                                        DatosEncaIngreso.CardName = DT_Enc.Rows[HeadIN]["Nombre_Cliente"].ToString().Trim();
                                        // DocTotal comes from the header's abono_2009 and is not
                                        // computed as the sum of the RCT3 lines written below.
                                        DatosEncaIngreso.DocTotal = decimal.Parse(DT_Enc.Rows[HeadIN]["abono_2009"].ToString().Trim());
                                        // int.Parse throws FormatException on an empty or
                                        // non-numeric series, as happens when the left join to
                                        // reg0113a finds no row. The header-loop handler then logs
                                        // it and returns false, and nothing is committed.
                                        DatosEncaIngreso.Series = int.Parse(NumSerieRec);
                                        //Validar Sucursal && Organizar Query 
                                        Sucursal = DT_Enc.Rows[HeadIN]["sucursal_0113a"].ToString().Trim();
                                        // The branch label picks the company database name written
                                        // to ORCT and DB_RUN. "N/A", the first listed label and
                                        // any unlisted value, including the empty string a missing
                                        // reg0113a row gives, all map to the same name.
                                        switch (Sucursal)
                                        {
                                            case "N/A":
                                                DatosEncaIngreso.companyDB = "Stgo";
                                                break;
                                            case "CALVETIA Santiago":
                                                DatosEncaIngreso.companyDB = "Stgo";
                                                break;
                                            case "CALVETIA Santo Domingo":
                                                DatosEncaIngreso.companyDB = "S.D.";
                                                break;
                                            case "SUPLI Santo Domingo":
                                                DatosEncaIngreso.companyDB = "Norlatra";
                                                break;
                                            case "NAPA Santiago":
                                                DatosEncaIngreso.companyDB = "NAPADR";
                                                break;
                                            case "NAPA Santo Domingo":
                                                DatosEncaIngreso.companyDB = "NAPA SD";
                                                break;
                                            default:
                                                DatosEncaIngreso.companyDB = "Stgo";
                                                break;
                                        }
                                        // CollectorCode is the vendor code stored on the receipt.
                                        // It is repeated as the last value of every RCT3 and RCT2
                                        // row and in the DB_RUN row.
                                        DatosEncaIngreso.CollectorCode = DT_Enc.Rows[HeadIN]["vendedor_2009"].ToString().Trim();
                                        DatosEncaIngreso.CollectorName = DT_Enc.Rows[HeadIN]["Nombre_Vendedor"].ToString().Trim();

                                        /* Consulta sql_Det - REC2009a */
                                        DT_Det = new System.Data.DataTable();
                                        DA_Query1 = new OleDbDataAdapter();
                                        // Unlike the header query, this filter does not require
                                        // doc_deb_2009a to appear in reg3023. Every positive line
                                        // of the receipt is therefore sent, not only the lines
                                        // that admitted it to the header list.
                                        query = sql_Det + @" where compania_2009a = ?" +
                                            @" and sec_cre_2009a = ?" +
                                            @" and doc_cre_2009a = ?" +
                                            @" and abono_2009a >  0  ";
                                        command2.CommandText = query;
                                        // Clearing is required because command2 still holds the
                                        // vendor parameter from the header query. The three values
                                        // are then added in marker order: company, credit
                                        // sequence, credit document.
                                        command2.Parameters.Clear();
                                        command2.Parameters.AddWithValue("@compania", compania_2009);
                                        command2.Parameters.AddWithValue("@sec_cre", Header_Sec_Cre);
                                        command2.Parameters.AddWithValue("@doc_cre", doc_cre_2009);
                                        DA_Query1.SelectCommand = command2;
                                        DA_Query1.Fill(DT_Det);
                                        Int64 row_in_det = DT_Det.Rows.Count;

                                        //  HEAD DETAIL INN


                                        //Obtener datos de tabla REC2009a R_IN
                                        try
                                        {
                                            // The array is sized to the detail row count. With
                                            // zero rows it is empty and no RCT3 row is written,
                                            // but the receipt still goes on to its RCT2 lines and
                                            // ORCT row.
                                            DatosEncaIngreso.LRecIngreso_Sap_SUM = new E_Ins_RecInSUM_SAP[row_in_det];
                                            for (var HeadDetailIN = 0; HeadDetailIN < row_in_det; HeadDetailIN++)
                                            {
                                                E_Ins_RecInSUM_SAP DatosSUM = new E_Ins_RecInSUM_SAP();
                                                DatosEncaIngreso.LRecIngreso_Sap_SUM[HeadDetailIN] = DatosSUM;

                                                // Amount and document number are parsed from their
                                                // text form, so a null abono_2009a or doc_cre_2009a
                                                // becomes an empty string and throws. The handler
                                                // around this loop then logs the message with
                                                // "verificar conf. tipo de pago" appended and
                                                // returns false. DocEntry keeps the debit document
                                                // as text.
                                                DatosSUM.SumApplied = decimal.Parse(DT_Det.Rows[HeadDetailIN]["abono_2009a"].ToString());
                                                DatosSUM.DocNum = int.Parse(DT_Det.Rows[HeadDetailIN]["doc_cre_2009a"].ToString());
                                                DatosSUM.DocEntry = DT_Det.Rows[HeadDetailIN]["doc_deb_2009a"].ToString();
                                                DatosEncaIngreso.LRecIngreso_Sap_SUM[HeadDetailIN] = DatosSUM;

                                                // The RCT3 row holds four values in table column
                                                // order: credit document number, debit document,
                                                // applied amount and collector code.
                                                MySQL = "insert RCT3 values (?,?,?,?)";
                                                command.CommandText = MySQL;
                                                command.Parameters.Clear();
                                                command.Parameters.AddWithValue("@DocNum", DatosEncaIngreso.LRecIngreso_Sap_SUM[HeadDetailIN].DocNum);
                                                command.Parameters.AddWithValue("@DocEntry", DatosEncaIngreso.LRecIngreso_Sap_SUM[HeadDetailIN].DocEntry ?? "");
                                                command.Parameters.AddWithValue("@SumApplied", DatosEncaIngreso.LRecIngreso_Sap_SUM[HeadDetailIN].SumApplied);
                                                command.Parameters.AddWithValue("@CollectorCode", DatosEncaIngreso.CollectorCode ?? "");
                                                try
                                                {
                                                    // On failure, the upper-cased message is searched
                                                    // for SInsert and SDuplicate. If either is found,
                                                    // the error is ignored and the loop moves to the
                                                    // next line. Any other error is logged, the
                                                    // transaction is rolled back and false is returned;
                                                    // if Rollback itself throws, that message is logged
                                                    // too and false is still returned.
                                                    num_aff = command.ExecuteNonQuery();
                                                    exito_consulta = true; // Se identifica que existe REC2009a
                                                }
                                                catch (Exception ex)
                                                {
                                                    string Err = ex.Message.ToString().ToUpper();
                                                    string Err1 = Err.ToUpper().Trim();
                                                    int ipos = Err1.IndexOf(SInsert);
                                                    int iposA = Err1.IndexOf(SDuplicate);
                                                    if (ipos < 0 && iposA < 0)
                                                    {
                                                        GrabaFile(tmp_path_L, ex.Message.ToString()); //registrar excepción (mensaje) en log
                                                        try
                                                        {
                                                            transaction.Rollback();
                                                            return false;
                                                        }
                                                        catch (Exception ex1)
                                                        {
                                                            GrabaFile(tmp_path_L, ex1.Message.ToString()); //registrar excepción (mensaje) en log
                                                            return false;
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            // This handler catches parse and cast errors from the
                                            // RCT3 loop, not insert errors, which have their own
                                            // handler. It logs and returns false without calling
                                            // Rollback or Commit.
                                            GrabaFile(tmp_path_L, ex.Message.ToString() + "verificar conf. tipo de pago"); //registrar excepción (mensaje) en log
                                            return false;
                                        }


                                        /******* Consulta REC2009k - RCT2 SAP *******/
                                        DT_Det = new System.Data.DataTable();
                                        // DT_Det is replaced by a new table before the payment
                                        // query, so the applied-amount rows just read cannot mix
                                        // with the payment lines.
                                        DA_Query2 = new OleDbDataAdapter();
                                        // The payment query uses the same three keys on reg2009k
                                        // but has no amount condition, so zero-value payment lines
                                        // are sent as well.
                                        query = sql_2009k + @" where compania_2009K = ?" +
                                            @" and sec_cre_2009K = ?" +
                                            @" and doc_cre_2009K = ?";
                                        command2.CommandText = query;
                                        command2.Parameters.Clear();
                                        command2.Parameters.AddWithValue("@compania", compania_2009);
                                        command2.Parameters.AddWithValue("@sec_cre", Header_Sec_Cre);
                                        command2.Parameters.AddWithValue("@doc_cre", doc_cre_2009);
                                        DA_Query2.SelectCommand = command2;
                                        DA_Query2.Fill(DT_Det);
                                        Int64 row_in_2009k = DT_Det.Rows.Count;


                                        // HEAD DETAIL INN
                                        // Obtener datos de tabla REC2009k
                                        try
                                        {
                                            // Each payment line becomes one RCT2 row, and
                                            // tipo_doc_2009k chooses its PaymentType code: TEF
                                            // gives 1, TAR 2, CK 3, DEP 4 and OP 5. A type
                                            // matching no case still produces a row, with
                                            // PaymentType, PaymentSum and LineID left as a new
                                            // E_Ins_RecInDet_SAP holds them.
                                            DatosEncaIngreso.LRecIngreso_Sap_Det = new E_Ins_RecInDet_SAP[row_in_2009k];
                                            for (var HeadDetailIN1 = 0; HeadDetailIN1 < row_in_2009k; HeadDetailIN1++)
                                            {
                                                E_Ins_RecInDet_SAP DatosDET = new E_Ins_RecInDet_SAP();
                                                DatosEncaIngreso.LRecIngreso_Sap_Det[HeadDetailIN1] = DatosDET;


                                                string tipo_doc_2009k = DT_Det.Rows[HeadDetailIN1]["tipo_doc_2009k"].ToString().Trim();
                                                // DocNum is doc_cre_2009k parsed to int, so it
                                                // equals the receipt's credit document that the
                                                // query filtered on whenever that value is numeric.
                                                DatosDET.DocNum = int.Parse(DT_Det.Rows[HeadDetailIN1]["doc_cre_2009k"].ToString());
                                                string VoucherNum2Rec = "";





                                                switch (tipo_doc_2009k)
                                                {
                                                    // TEF lines set only amount and line number. Bank,
                                                    // VoucherNum and CreditCardNumber are not assigned
                                                    // here; if null, the insert sends empty strings
                                                    // through its ?? "" fallbacks.
                                                    case "TEF":
                                                        DatosDET.PaymentType = 1; // Transferencia
                                                        DatosDET.PaymentSum = decimal.Parse(DT_Det.Rows[HeadDetailIN1]["valor_2009k"].ToString());
                                                        DatosDET.LineID = int.Parse(DT_Det.Rows[HeadDetailIN1]["n_linea_2009k"].ToString());
                                                        break;
                                                    // CK, DEP and OP share one layout: descr_2009k is
                                                    // the bank and doc_num_2009k the voucher number.
                                                    // They differ only in the PaymentType code.
                                                    case "CK":
                                                        DatosDET.PaymentSum = decimal.Parse(DT_Det.Rows[HeadDetailIN1]["valor_2009k"].ToString());
                                                        DatosDET.PaymentType = 3; // Cheque
                                                        DatosDET.Bank = DT_Det.Rows[HeadDetailIN1]["descr_2009k"].ToString().Trim();
                                                        VoucherNum2Rec = DT_Det.Rows[HeadDetailIN1]["doc_num_2009k"].ToString().Trim();
                                                        DatosDET.VoucherNum = VoucherNum2Rec;
                                                        DatosDET.LineID = int.Parse(DT_Det.Rows[HeadDetailIN1]["n_linea_2009k"].ToString());
                                                        break;
                                                    case "DEP":
                                                        DatosDET.PaymentSum = decimal.Parse(DT_Det.Rows[HeadDetailIN1]["valor_2009k"].ToString());
                                                        DatosDET.PaymentType = 4; // Deposito
                                                        DatosDET.Bank = DT_Det.Rows[HeadDetailIN1]["descr_2009k"].ToString().Trim();
                                                        VoucherNum2Rec = DT_Det.Rows[HeadDetailIN1]["doc_num_2009k"].ToString().Trim();
                                                        DatosDET.VoucherNum = VoucherNum2Rec;
                                                        DatosDET.LineID = int.Parse(DT_Det.Rows[HeadDetailIN1]["n_linea_2009k"].ToString());
                                                        break;
                                                    // For card lines, descr_2009k is split on '|', and
                                                    // the first part becomes CreditCard. For example,
                                                    // "7|3" gives CreditCard 7 and VoucherNum "3"; "7"
                                                    // alone gives VoucherNum "0"; "7|3|1" also gives "0"
                                                    // because only exactly two parts are used. A
                                                    // non-numeric first part makes int.Parse throw,
                                                    // which ends the call through the handler below. The
                                                    // card number comes from doc_num_2009k.
                                                    case "TAR":
                                                        DatosDET.PaymentSum = decimal.Parse(DT_Det.Rows[HeadDetailIN1]["valor_2009k"].ToString());
                                                        DatosDET.PaymentType = 2; // Tarjeta de Credito
                                                        VoucherNum2Rec = DT_Det.Rows[HeadDetailIN1]["descr_2009k"].ToString().Trim();
                                                        string[] gsDato_Json = VoucherNum2Rec.Split('|');
                                                        string gsCardType_Num = gsDato_Json[0].ToString();
                                                        string gsCardDue_Num = "0";
                                                        if (gsDato_Json.Length == 2)
                                                        {
                                                            gsCardDue_Num = gsDato_Json[1].ToString();
                                                        }
                                                        DatosDET.VoucherNum = gsCardDue_Num;
                                                        DatosDET.CreditCard = int.Parse(gsCardType_Num);
                                                        DatosDET.CreditCardNumber = DT_Det.Rows[HeadDetailIN1]["doc_num_2009k"].ToString().Trim();
                                                        DatosDET.LineID = int.Parse(DT_Det.Rows[HeadDetailIN1]["n_linea_2009k"].ToString());
                                                        break;
                                                    case "OP":
                                                        DatosDET.PaymentSum = decimal.Parse(DT_Det.Rows[HeadDetailIN1]["valor_2009k"].ToString());
                                                        DatosDET.PaymentType = 5;
                                                        DatosDET.Bank = DT_Det.Rows[HeadDetailIN1]["descr_2009k"].ToString().Trim();
                                                        VoucherNum2Rec = DT_Det.Rows[HeadDetailIN1]["doc_num_2009k"].ToString().Trim();
                                                        DatosDET.VoucherNum = VoucherNum2Rec;
                                                        DatosDET.LineID = int.Parse(DT_Det.Rows[HeadDetailIN1]["n_linea_2009k"].ToString());
                                                        break;
                                                }
                                                DatosEncaIngreso.LRecIngreso_Sap_Det[HeadDetailIN1] = DatosDET;
                                                // The RCT2 row holds nine values in table column
                                                // order: document number, line number, amount,
                                                // payment type, card code, card number, voucher,
                                                // bank and collector code. Insert failures follow
                                                // the same ignore-on-SInsert-or-SDuplicate rule as
                                                // RCT3.
                                                MySQL = "insert RCT2 values (?,?,?,?,?,?,?,?,?)";
                                                command.CommandText = MySQL;
                                                command.Parameters.Clear();
                                                command.Parameters.AddWithValue("@DocNum", DatosEncaIngreso.LRecIngreso_Sap_Det[HeadDetailIN1].DocNum);
                                                command.Parameters.AddWithValue("@LineID", DatosEncaIngreso.LRecIngreso_Sap_Det[HeadDetailIN1].LineID);
                                                command.Parameters.AddWithValue("@PaymentSum", DatosEncaIngreso.LRecIngreso_Sap_Det[HeadDetailIN1].PaymentSum);
                                                command.Parameters.AddWithValue("@PaymentType", DatosEncaIngreso.LRecIngreso_Sap_Det[HeadDetailIN1].PaymentType);
                                                command.Parameters.AddWithValue("@CreditCard", DatosEncaIngreso.LRecIngreso_Sap_Det[HeadDetailIN1].CreditCard);
                                                command.Parameters.AddWithValue("@CreditCardNumber", DatosEncaIngreso.LRecIngreso_Sap_Det[HeadDetailIN1].CreditCardNumber ?? "");
                                                command.Parameters.AddWithValue("@VoucherNum", DatosEncaIngreso.LRecIngreso_Sap_Det[HeadDetailIN1].VoucherNum ?? "");
                                                command.Parameters.AddWithValue("@Bank", DatosEncaIngreso.LRecIngreso_Sap_Det[HeadDetailIN1].Bank ?? "");
                                                command.Parameters.AddWithValue("@CollectorCode", DatosEncaIngreso.CollectorCode ?? "");
                                                try
                                                {
                                                    num_aff = command.ExecuteNonQuery();
                                                    exito_consulta = true;
                                                }
                                                catch (Exception ex)
                                                {
                                                    string Err = ex.Message.ToString().ToUpper();
                                                    string Err1 = Err.ToUpper().Trim();
                                                    int ipos = Err1.IndexOf(SInsert);
                                                    int iposA = Err1.IndexOf(SDuplicate);
                                                    if (ipos < 0 && iposA < 0)
                                                    {
                                                        GrabaFile(tmp_path_L, ex.Message.ToString()); //registrar excepción (mensaje) en log
                                                        try
                                                        {
                                                            transaction.Rollback();
                                                            return false;
                                                        }
                                                        catch (Exception ex1)
                                                        {
                                                            GrabaFile(tmp_path_L, ex1.Message.ToString()); //registrar excepción (mensaje) en log
                                                            return false;
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            // This handler catches read, cast and parse errors
                                            // from the payment loop, including the card-code
                                            // parse. It logs with the same suffix and returns
                                            // false without calling Rollback.
                                            GrabaFile(tmp_path_L, ex.Message.ToString() + "verificar conf. tipo de pago"); //registrar excepción (mensaje) en log
                                            return false;
                                        }


                                        // Two INSERT statements go as one batch with 21 positional
                                        // markers. The first nine parameters fill ORCT and the
                                        // remaining twelve fill DB_RUN, so adding, dropping or
                                        // reordering one parameter shifts every later value into
                                        // the wrong column. The ORCT row is written only after its
                                        // RCT3 and RCT2 loops have finished without a fatal error.
                                        MySQL = @"insert ORCT values (?,?,?,?,?,?,?,?,?) " +
                                            @"insert DB_RUN values (?,?,?,?,?,?,?,?,?,?,?,?)";
                                        command.CommandText = MySQL;
                                        command.Parameters.Clear();
                                        command.Parameters.AddWithValue("@DocEntry", DatosEncaIngreso.DocEntry);
                                        // Dates are sent as text in year/month/day 24-hour form,
                                        // not as date parameters, and the target server converts
                                        // them on insert.
                                        command.Parameters.AddWithValue("@DocDate", DatosEncaIngreso.DocDate.ToString("yyyy/MM/dd HH:mm:ss"));
                                        command.Parameters.AddWithValue("@CardCode", DatosEncaIngreso.CardCode ?? "");
                                        command.Parameters.AddWithValue("@CardName", DatosEncaIngreso.CardName ?? "");
                                        command.Parameters.AddWithValue("@Series", DatosEncaIngreso.Series);
                                        command.Parameters.AddWithValue("@companyDB", DatosEncaIngreso.companyDB ?? "");
                                        command.Parameters.AddWithValue("@CollectorCode", DatosEncaIngreso.CollectorCode ?? "");
                                        command.Parameters.AddWithValue("@CollectorName", DatosEncaIngreso.CollectorName ?? "");
                                        command.Parameters.AddWithValue("@DocTotal", DatosEncaIngreso.DocTotal);
                                        command.Parameters.AddWithValue("@RunDocEntry", DatosEncaIngreso.DocEntry);
                                        command.Parameters.AddWithValue("@RunLine", 0);
                                        // ObjType "24" marks DB_RUN rows written by this method;
                                        // Ins_Cuadre_Sap writes "-24" into the same column.
                                        command.Parameters.AddWithValue("@ObjType", ObjTypeRec);
                                        command.Parameters.AddWithValue("@RunCompanyDB", DatosEncaIngreso.companyDB ?? "");
                                        command.Parameters.AddWithValue("@ReciboAReversar", ReciboAReversar);
                                        command.Parameters.AddWithValue("@SyncSAP", SyncSAP);
                                        command.Parameters.AddWithValue("@Usuario", Usuario);
                                        command.Parameters.AddWithValue("@Fecha", fecha_detransaccion.ToString("yyyy/MM/dd HH:mm:ss"));
                                        // The string form of DBNull.Value is the empty string, so
                                        // this slot receives "" rather than a database null.
                                        command.Parameters.AddWithValue("@Null", NULL.ToString());
                                        command.Parameters.AddWithValue("@Reversado", Reversado);
                                        command.Parameters.AddWithValue("@Obs", Obs);
                                        command.Parameters.AddWithValue("@RunCollectorCode", DatosEncaIngreso.CollectorCode ?? "");
                                        // If the batch fails with a message matching SInsert or
                                        // SDuplicate, the error is ignored and the loop goes on to
                                        // the next receipt. Any other error rolls back everything
                                        // this call has written and returns false.
                                        try
                                        {
                                            num_aff = command.ExecuteNonQuery();
                                            exito_consulta = true;
                                        }
                                        catch (Exception ex)
                                        {
                                            string Err = ex.Message.ToString().ToUpper();
                                            string Err1 = Err.ToUpper().Trim();
                                            int ipos = Err1.IndexOf(SInsert);
                                            int iposA = Err1.IndexOf(SDuplicate);
                                            if (ipos < 0 && iposA < 0)
                                            {
                                                GrabaFile(tmp_path_L, ex.Message.ToString()); //registrar excepción (mensaje) en log
                                                try
                                                {
                                                    transaction.Rollback();
                                                    return false;
                                                }
                                                catch (Exception ex1)
                                                {
                                                    GrabaFile(tmp_path_L, ex1.Message.ToString()); //registrar excepción (mensaje) en log
                                                    return false;
                                                }
                                            }
                                        }
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // Catches errors while reading a header row, such as the casts
                                    // and parses above, then logs and returns false. Inserts
                                    // already made for earlier receipts in this call are not
                                    // committed.
                                    GrabaFile(tmp_path_L, ex.Message.ToString()); //registrar excepción (mensaje) en log
                                    return false;
                                }
                            }
                            catch (Exception ex)
                            {
                                // Catches failures opening the source connection or filling the
                                // header table; it logs and returns false.
                                GrabaFile(tmp_path_L, ex.Message.ToString()); //registrar excepción (mensaje) en log
                                return false;
                            }
                        }
                        // Act_Status_Trans runs only after every receipt has been processed and
                        // the source connection is closed, and its result decides the whole batch.
                        // True commits every insert of this call; false logs error #0045 with the
                        // vendor code and rolls everything back.
                        if (Act_Status_Trans(Vendedor, "RI"))
                        {
                            transaction.Commit();
                            return true;
                        }
                        else
                        {
                            GrabaFile(tmp_path_L, "#0045 ERROR ACTUALIZANDO STATUS DE RECIBOS DE INGRESO PARA EL VENDEDOR:" + Vendedor); //Grabar  en Log
                            transaction.Rollback();
                            return false;
                        }
                    }
                    catch (Exception ex)
                    {
                        // Catches errors from opening the target connection, BeginTransaction,
                        // Act_Status_Trans or Commit; it only logs and returns false.
                        GrabaFile(tmp_path_L, ex.Message.ToString()); //registrar excepción (mensaje) en log
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                GrabaFile(tmp_path_L, ex.Message.ToString()); //registrar excepción (mensaje) en log
                return false;
            }
        }

        // Inserta Cuadre en SAP
        // =================================
        public bool Ins_Cuadre_Sap(string Vendedor)
        {
            // Sends a vendor's collection payments as one CashBalance row plus one DB_RUN row per
            // payment line. The transaction and commit rules match Ins_ReciboIngreso_Sap, with
            // status code "CU" and ObjType "-24". Unlike the receipt export, insert errors are not
            // filtered here: any failed insert rolls back the whole call.
            string cadena_json = "";
            Int64 num_aff = 0;
            // lrign_sap holds one current object, not an array. It is replaced for each header
            // row, and its fields are overwritten for each payment line before that line's insert.
            E_Ins_Cuadre_SAP lrign_sap = new E_Ins_Cuadre_SAP();

            bool exito_consulta = false;
            string ObjTypeRec = "-24";
            string ReciboAReversar = "0";
            int SyncSAP = 0;
            string Usuario = "CALVETIA";
            var fecha_detransaccion = DateTime.Now;
            var NULL = DBNull.Value;
            int Reversado = 0;
            string Obs = "";
            string Sucursal = "";

            // The log path is MyPATH_LOG plus today's two-digit day, month and year, the same
            // per-day file the receipt export writes to.
            tmp_path_L = MyPATH_LOG + System.DateTime.Today.ToString("ddMMyy");

            //==========================================================================================================
            MySQL = @" select compania_0605, doc_cob_0605, sec_cob_0605, fecha_0605, isnull(cobrador.nombre_2003, '') as cobrador, 
                valor_0605, vendedor_0605, serie_rec_0113a, sucursal_0113a, 
                isnull(vendedor.nombre_2003, '') as vendedor 
                from reg2003 as vendedor, reg0605 
                left join reg2003 as cobrador on 
                vendedor_0605 = vendedor_2003 
                left join reg0113a on vendedor_0605 = usuario_0113a 
                left join reg2009 on vendedor_0605 = vendedor_2009 
                where vendedor.vendedor_2003 = vendedor_0605 
                and audito_0605 != 'X' 
                group by compania_0605, doc_cob_0605, sec_cob_0605, fecha_0605, valor_0605, 
                vendedor_0605, cobrador.nombre_2003 ,vendedor.nombre_2003, 
                serie_rec_0113a, sucursal_0113a ";
            /****************************/
            string sql_REG0605B = @"select compania_0605, doc_cob_0605, sec_cob_0605, compania_0605a, sec_cob_0605a, doc_cob_0605a, sec_cre_0605a, doc_cre_0605a, 
                tipo_doc_0605a, doc_num_0605a, valor_0605a, descr_0605a, fecha_0605a, 
                vendedor_2009, isnull(nombre_2003, '') as Nombre_Vendedor, max(doc_deb_2009a) as doc_deb_2009a from reg0605, reg0605a 
                left join reg2009a on 
                sec_cre_2009a = sec_cre_0605a and 
                doc_cre_2009a = doc_cre_0605a and 
                abono_2009a > 0, 
                reg2009 
                left join reg2003 on 
                vendedor_2003 = vendedor_2009 
                where audito_0605 != 'X' and 
                doc_cob_0605 = doc_cob_0605a and 
                sec_cob_0605 = sec_cob_0605a and 
                vendedor_0605 = vendedor_2009 and 
                vendedor_2009 = ?";

            // The header query held in MySQL has no "?" marker, so it returns unaudited reg0605
            // collections of every vendor. sql_REG0605B then limits each header's payment lines to
            // the Vendedor argument through vendedor_2009 = ?, so a header of another vendor
            // yields no payment rows and no inserts. Its series is still parsed, however, so a bad
            // serie_rec_0113a on any listed header ends the call.
            try
            {
                using (OleDbConnection con_targetdb = new OleDbConnection(MyConnectionString_02))
                {
                    try
                    {
                        con_targetdb.Open();

                        // The sequence reads and the inserts below both use this transaction on
                        // the target connection; the source tables are read through the separate
                        // connection.
                        OleDbTransaction transaction = con_targetdb.BeginTransaction();


                        OleDbCommand command = con_targetdb.CreateCommand();
                        command.Transaction = transaction;
                        /* Consulta Encabezado */
                        using (OleDbConnection con = new OleDbConnection(MyConnectionString))
                        {
                            // DT_Det_Cu ends up holding the collection headers, DT_Payment the
                            // payment lines of the current header, and DT_Enc_Cu the one-row
                            // sequence result of each line.
                            System.Data.DataTable DT_Enc_Cu = new System.Data.DataTable();
                            System.Data.DataTable DT_Det_Cu = new System.Data.DataTable();
                            System.Data.DataTable DT_Payment = new System.Data.DataTable();
                            System.Data.DataTable DT_Ref_Cu = new System.Data.DataTable();
                            try
                            {
                                con.Open();
                                OleDbCommand command1 = con.CreateCommand();

                                command1.CommandText = MySQL;
                                DT_Enc_Cu = new System.Data.DataTable("DT00");
                                DT_Det_Cu = new System.Data.DataTable("DT01");
                                DT_Payment = new System.Data.DataTable("DT02");
                                OleDbDataAdapter DA_Query = new OleDbDataAdapter();
                                DA_Query.SelectCommand = command1;
                                // Header rows go into DT_Det_Cu. If there are none, the method
                                // returns false before any sequence read, insert or status update.
                                DA_Query.Fill(DT_Det_Cu);
                                Int64 row_in = DT_Det_Cu.Rows.Count;
                                if (row_in <= 0) { return false; }
                                try
                                {
                                    lrign_sap = new E_Ins_Cuadre_SAP();
                                    for (var HeadIN = 0; HeadIN < row_in; HeadIN++)
                                    {
                                        E_Ins_Cuadre_SAP DatosEncaIngreso_Sap = new E_Ins_Cuadre_SAP();
                                        // Each header gets a fresh object, so values from the
                                        // previous collection never carry into the next one;
                                        // within one header, all payment lines share this object.
                                        lrign_sap = DatosEncaIngreso_Sap;

                                        // Obtener fecha y generar serial INT de SAP
                                        DatosEncaIngreso_Sap.DocDate = (DateTime)DT_Det_Cu.Rows[HeadIN]["fecha_0605"];
                                        // Every collection is sent with blank customer code and
                                        // name. The deposit, paid and difference amounts are
                                        // zeroed here but are not among the CashBalance insert
                                        // values.
                                        DatosEncaIngreso_Sap.CardCode = "";
                                        DatosEncaIngreso_Sap.CardName = "";
                                        DatosEncaIngreso_Sap.DepositAmount = 0;
                                        DatosEncaIngreso_Sap.PaidAmount = 0;
                                        DatosEncaIngreso_Sap.DiffAmount = 0;

                                        // Parms for query
                                        string compania_0605 = DT_Det_Cu.Rows[HeadIN]["compania_0605"].ToString().Trim();
                                        string sec_cob_0605 = DT_Det_Cu.Rows[HeadIN]["sec_cob_0605"].ToString().Trim();
                                        string doc_cob_0605 = DT_Det_Cu.Rows[HeadIN]["doc_cob_0605"].ToString().Trim();
                                        string NumSerieRec = DT_Det_Cu.Rows[HeadIN]["serie_rec_0113a"].ToString().Trim();
                                        Sucursal = DT_Det_Cu.Rows[HeadIN]["sucursal_0113a"].ToString().Trim();
                                        // The branch mapping is the same as in the receipt export;
                                        // an unlisted or empty label maps to the same name as
                                        // "N/A".
                                        switch (Sucursal)
                                        {
                                            case "N/A":
                                                DatosEncaIngreso_Sap.companyDB = "Stgo";
                                                break;
                                            case "CALVETIA Santiago":
                                                DatosEncaIngreso_Sap.companyDB = "Stgo";
                                                break;
                                            case "CALVETIA Santo Domingo":
                                                DatosEncaIngreso_Sap.companyDB = "S.D.";
                                                break;
                                            case "SUPLI Santo Domingo":
                                                DatosEncaIngreso_Sap.companyDB = "Norlatra";
                                                break;
                                            case "NAPA Santiago":
                                                DatosEncaIngreso_Sap.companyDB = "NAPADR";
                                                break;
                                            case "NAPA Santo Domingo":
                                                DatosEncaIngreso_Sap.companyDB = "NAPA SD";
                                                break;
                                            default:
                                                DatosEncaIngreso_Sap.companyDB = "Stgo";
                                                break;
                                        }
                                        DatosEncaIngreso_Sap.CollectorCode = DT_Det_Cu.Rows[HeadIN]["vendedor_0605"].ToString().Trim();
                                        // CollectorName is the name from the cobrador alias of
                                        // reg2003, which is joined on the vendor code alone.
                                        DatosEncaIngreso_Sap.CollectorName = DT_Det_Cu.Rows[HeadIN]["cobrador"].ToString().Trim();
                                        // int.Parse throws on an empty or non-numeric series. The
                                        // header-level handler then logs, rolls back and returns
                                        // false.
                                        DatosEncaIngreso_Sap.Series = int.Parse(NumSerieRec);


                                        /* Consulta REG0605A */
                                        DT_Payment = new System.Data.DataTable();
                                        DA_Query = new OleDbDataAdapter();

                                        // The per-header filter is appended after the base where
                                        // clause and before the group by. The four parameters must
                                        // therefore be added in marker order: vendor from the base
                                        // query, then company, collection sequence and collection
                                        // document.
                                        MySQL = sql_REG0605B +
                                        @" and compania_0605a = ?" +
                                        @" and sec_cob_0605a = ?" +
                                        @" and doc_cob_0605a = ?" +
                                        @" group by compania_0605, doc_cob_0605, sec_cob_0605, compania_0605a, 
                                        doc_cob_0605a, doc_cre_0605a, tipo_doc_0605a, valor_0605a, 
                                        fecha_0605a, sec_cob_0605a, sec_cre_0605a, doc_num_0605a, descr_0605a, vendedor_2009, reg2003.nombre_2003 ";
                                        command1.CommandText = MySQL;
                                        command1.Parameters.Clear();
                                        command1.Parameters.AddWithValue("@vendedor", Vendedor);
                                        command1.Parameters.AddWithValue("@compania", compania_0605);
                                        command1.Parameters.AddWithValue("@sec_cob", sec_cob_0605);
                                        command1.Parameters.AddWithValue("@doc_cob", doc_cob_0605);
                                        DA_Query.SelectCommand = command1;
                                        // DT_Payment is a new table for each header, so one
                                        // header's payment lines never mix with the previous
                                        // header's.
                                        DA_Query.Fill(DT_Payment);
                                        Int64 row_in_head = DT_Payment.Rows.Count;
                                        /*****************************************************/
                                        //  HEAD DETAIL INN
                                        // Obtener datos de tabla head_0605
                                        try
                                        {
                                            // Each payment line gets its own DocEntry from NEXT
                                            // VALUE FOR SQ_CASHBALANCE_SAP. The value is read
                                            // through a new command on the target connection, and
                                            // that command must be enlisted in the open
                                            // transaction, because OleDb rejects a command without
                                            // it while the connection has a pending local
                                            // transaction.
                                            for (var HeadDetailRef = 0; HeadDetailRef < row_in_head; HeadDetailRef++)
                                            {
                                                MySQL = "select NEXT VALUE FOR SQ_CASHBALANCE_SAP as Serial_SAP";
                                                OleDbCommand command2 = con_targetdb.CreateCommand();
                                                command2 = con_targetdb.CreateCommand();
                                                command2.Transaction = transaction;
                                                command2.CommandText = MySQL;
                                                DT_Enc_Cu = new System.Data.DataTable("DT00");
                                                OleDbDataAdapter DA_Serial = new OleDbDataAdapter();
                                                DA_Serial.SelectCommand = command2;
                                                DA_Serial.Fill(DT_Enc_Cu);
                                                Int64 row_in_Serial = DT_Enc_Cu.Rows.Count;

                                                int SyncSAP_Next = 0;
                                                try
                                                {
                                                    // The unboxing cast succeeds only when the provider
                                                    // returns the sequence value as a 32-bit int. An
                                                    // Int64 result, for example, or an empty table
                                                    // throws; the error is logged, DocEntry becomes 0
                                                    // for that line, and the insert still goes ahead.
                                                    SyncSAP_Next = (int)DT_Enc_Cu.Rows[0]["Serial_SAP"];
                                                } catch (Exception eSerial)
                                                {
                                                    GrabaFile(tmp_path_L, eSerial.Message.ToString()); //registrar excepción (mensaje) en log
                                                    SyncSAP_Next = 0;
                                                }

                                                lrign_sap.DocEntry = SyncSAP_Next;

                                                /* REG0605A - Obtiene Tipo de pago  [TEF, CK, DEP, TAR, OP]*/
                                                string tipo_doc_0605a = DT_Payment.Rows[HeadDetailRef]["tipo_doc_0605a"].ToString().Trim();
                                                // DocNum is the collection document number kept as
                                                // text, and it is written again to DB_RUN as
                                                // RunDocNum.
                                                lrign_sap.DocNum = DT_Payment.Rows[HeadDetailRef]["doc_cob_0605a"].ToString().Trim();
                                                string VoucherNum2Rec = "";
                                                // Each type puts the amount into exactly one of four
                                                // sums and zeroes the other three: TEF goes to
                                                // CashSum, CK and OP to CheckSum, DEP to TrsfrSum
                                                // and TAR to CreditSum. For example, a CK line of
                                                // 250 is written with CheckSum 250 and CashSum,
                                                // CreditSum and TrsfrSum at 0. Any other type leaves
                                                // every field as the previous line of the same
                                                // header set it, or as a new object holds it for the
                                                // header's first line, and the row is still
                                                // inserted.
                                                switch (tipo_doc_0605a)
                                                {
                                                    case "TEF":
                                                        // The (decimal) cast requires valor_0605a to arrive
                                                        // as a decimal. A null or differently typed value
                                                        // throws InvalidCastException, which the handler
                                                        // around this loop logs before returning false.
                                                        lrign_sap.CashSum = (decimal)DT_Payment.Rows[HeadDetailRef]["valor_0605a"];
                                                        lrign_sap.Bank = DT_Payment.Rows[HeadDetailRef]["descr_0605a"].ToString().Trim();
                                                        VoucherNum2Rec = "";
                                                        lrign_sap.CreditCardNumber = "";
                                                        lrign_sap.VoucherNum = "";
                                                        lrign_sap.CreditCard = 0;
                                                        lrign_sap.CheckSum = 0;
                                                        lrign_sap.TrsfrSum = 0;
                                                        lrign_sap.CreditSum = 0;
                                                        break;
                                                    case "CK":
                                                        lrign_sap.CheckSum = (decimal)DT_Payment.Rows[HeadDetailRef]["valor_0605a"];
                                                        lrign_sap.Bank = DT_Payment.Rows[HeadDetailRef]["descr_0605a"].ToString().Trim();
                                                        VoucherNum2Rec = DT_Payment.Rows[HeadDetailRef]["doc_num_0605a"].ToString().Trim();
                                                        lrign_sap.CreditCardNumber = "";
                                                        lrign_sap.VoucherNum = VoucherNum2Rec;
                                                        lrign_sap.CreditCard = 0;
                                                        lrign_sap.TrsfrSum = 0;
                                                        lrign_sap.CreditSum = 0;
                                                        lrign_sap.CashSum = 0;
                                                        break;
                                                    case "DEP":
                                                        lrign_sap.TrsfrSum = (decimal)DT_Payment.Rows[HeadDetailRef]["valor_0605a"];
                                                        lrign_sap.Bank = DT_Payment.Rows[HeadDetailRef]["descr_0605a"].ToString().Trim();
                                                        lrign_sap.VoucherNum = DT_Payment.Rows[HeadDetailRef]["doc_num_0605a"].ToString().Trim();
                                                        lrign_sap.CreditCardNumber = "";
                                                        lrign_sap.CreditCard = 0;
                                                        lrign_sap.CreditSum = 0;
                                                        lrign_sap.CashSum = 0;
                                                        lrign_sap.CheckSum = 0;
                                                        break;
                                                    // For card lines the whole descr_0605a must be an
                                                    // integer card code; it is not split on '|' as in
                                                    // the receipt export. For example, "7" gives
                                                    // CreditCard 7, while "7|3" makes Int32.Parse throw.
                                                    // Bank is blank and the card number comes from
                                                    // doc_num_0605a.
                                                    case "TAR":
                                                        lrign_sap.CreditSum = (decimal)DT_Payment.Rows[HeadDetailRef]["valor_0605a"];
                                                        lrign_sap.Bank = "";
                                                        VoucherNum2Rec = DT_Payment.Rows[HeadDetailRef]["descr_0605a"].ToString().Trim();
                                                        lrign_sap.CreditCard = Int32.Parse(VoucherNum2Rec);
                                                        lrign_sap.CreditCardNumber = DT_Payment.Rows[HeadDetailRef]["doc_num_0605a"].ToString().Trim();
                                                        lrign_sap.VoucherNum = "";
                                                        lrign_sap.CashSum = 0;
                                                        lrign_sap.CheckSum = 0;
                                                        lrign_sap.TrsfrSum = 0;
                                                        break;
                                                    case "OP":
                                                        lrign_sap.CheckSum = (decimal)DT_Payment.Rows[HeadDetailRef]["valor_0605a"];
                                                        lrign_sap.Bank = DT_Payment.Rows[HeadDetailRef]["descr_0605a"].ToString().Trim();
                                                        VoucherNum2Rec = DT_Payment.Rows[HeadDetailRef]["doc_num_0605a"].ToString().Trim();
                                                        lrign_sap.CreditCardNumber = "";
                                                        lrign_sap.VoucherNum = VoucherNum2Rec;
                                                        lrign_sap.CreditCard = 0;
                                                        lrign_sap.TrsfrSum = 0;
                                                        lrign_sap.CreditSum = 0;
                                                        lrign_sap.CashSum = 0;
                                                        break;
                                                }

                                                MySQL = "insert CashBalance values(?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?) " +
                                                @"insert DB_RUN values (?,?,?,?,?,?,?,?,?,?,?,?)";
                                                command.CommandText = MySQL;
                                                command.Parameters.Clear();
                                                command.Parameters.AddWithValue("@DocEntry", lrign_sap.DocEntry);
                                                command.Parameters.AddWithValue("@DocNum", lrign_sap.DocNum ?? "");
                                                command.Parameters.AddWithValue("@DocDate", lrign_sap.DocDate.ToString("yyyy/MM/dd HH:mm:ss"));
                                                command.Parameters.AddWithValue("@CardCode", lrign_sap.CardCode ?? "");
                                                command.Parameters.AddWithValue("@CardName", lrign_sap.CardName ?? "");
                                                command.Parameters.AddWithValue("@VoucherNum", lrign_sap.VoucherNum ?? "");
                                                command.Parameters.AddWithValue("@Bank", lrign_sap.Bank ?? "");
                                                command.Parameters.AddWithValue("@companyDB", lrign_sap.companyDB ?? "");
                                                command.Parameters.AddWithValue("@CollectorCode", lrign_sap.CollectorCode ?? "");
                                                command.Parameters.AddWithValue("@CollectorName", lrign_sap.CollectorName ?? "");
                                                command.Parameters.AddWithValue("@CashSum", lrign_sap.CashSum);
                                                command.Parameters.AddWithValue("@CreditSum", lrign_sap.CreditSum);
                                                command.Parameters.AddWithValue("@CheckSum", lrign_sap.CheckSum);
                                                command.Parameters.AddWithValue("@TrsfrSum", lrign_sap.TrsfrSum);
                                                command.Parameters.AddWithValue("@Series", lrign_sap.Series);
                                                command.Parameters.AddWithValue("@CreditCard", lrign_sap.CreditCard);
                                                command.Parameters.AddWithValue("@CreditCardNumber", lrign_sap.CreditCardNumber ?? "");
                                                command.Parameters.AddWithValue("@RunDocEntry", lrign_sap.DocEntry);
                                                command.Parameters.AddWithValue("@RunDocNum", lrign_sap.DocNum ?? "");
                                                command.Parameters.AddWithValue("@ObjType", ObjTypeRec);
                                                command.Parameters.AddWithValue("@RunCompanyDB", lrign_sap.companyDB ?? "");
                                                command.Parameters.AddWithValue("@ReciboAReversar", ReciboAReversar);
                                                // SyncSAP is 0 for every row; the sequence value
                                                // appears only as DocEntry and RunDocEntry.
                                                command.Parameters.AddWithValue("@SyncSAP", SyncSAP);
                                                command.Parameters.AddWithValue("@Usuario", Usuario);
                                                command.Parameters.AddWithValue("@Fecha", fecha_detransaccion.ToString("yyyy/MM/dd HH:mm:ss"));
                                                command.Parameters.AddWithValue("@Null", NULL.ToString());
                                                command.Parameters.AddWithValue("@Reversado", Reversado);
                                                command.Parameters.AddWithValue("@Obs", Obs);
                                                command.Parameters.AddWithValue("@Vendedor", Vendedor ?? "");
                                                try
                                                {
                                                    // Any insert error, including a duplicate, logs the
                                                    // message, rolls back every row written so far in
                                                    // this call and returns false. There is no SInsert
                                                    // or SDuplicate exception in this method.
                                                    num_aff = command.ExecuteNonQuery();
                                                    exito_consulta = true;
                                                }
                                                catch (Exception ex)
                                                {
                                                    GrabaFile(tmp_path_L, ex.Message.ToString()); //registrar excepción (mensaje) en log
                                                    try
                                                    {
                                                        transaction.Rollback();
                                                        return false;
                                                    }
                                                    catch (Exception ex1)
                                                    {
                                                        GrabaFile(tmp_path_L, ex1.Message.ToString()); //registrar excepción (mensaje) en log
                                                        return false;
                                                    }
                                                }
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            // This handler catches read, cast and parse errors in
                                            // the payment loop, including the card-code parse.
                                            // Unlike the header-level handlers below, it does not
                                            // call Rollback.
                                            GrabaFile(tmp_path_L, ex.Message.ToString() + "verificar conf. tipo de pago"); //registrar excepción (mensaje) en log
                                            return false;
                                        }
                                        // Fin inserción DT_SAP
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // Catches errors reading header fields, such as the date cast
                                    // or series parse, and rolls back explicitly before returning
                                    // false.
                                    GrabaFile(tmp_path_L, ex.Message.ToString()); //registrar excepción (mensaje) en log
                                    transaction.Rollback();
                                    return false;
                                }
                            }
                            catch (Exception ex)
                            {
                                // Catches failures opening the source connection or filling the
                                // header table, and rolls back before returning false.
                                GrabaFile(tmp_path_L, ex.Message.ToString()); //registrar excepción (mensaje) en log
                                transaction.Rollback();
                                return false;
                            }
                        }

                        // Runs only after all headers are processed and the source connection is
                        // closed, and it decides commit or rollback. A run that inserted nothing,
                        // because every header belonged to other vendors, still reaches this point
                        // and can commit an empty transaction and return true.
                        if (Act_Status_Trans(Vendedor, "CU"))
                        {
                            transaction.Commit();
                            return true;
                        }
                        else
                        {
                            GrabaFile(tmp_path_L, "#0045 ERROR ACTUALIZANDO STATUS DE CUADRE PARA EL VENDEDOR:" + Vendedor); //Grabar  en Log
                            transaction.Rollback();
                            return false;
                        }
                    }
                    catch (Exception ex)
                    {
                        // Catches errors from opening the target connection, BeginTransaction,
                        // Act_Status_Trans or Commit; it logs and returns false.
                        GrabaFile(tmp_path_L, ex.Message.ToString()); //registrar excepción (mensaje) en log
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                // Catches anything the inner handlers let through, such as an invalid target
                // connection string; it logs and returns false.
                GrabaFile(tmp_path_L, ex.Message.ToString()); //registrar excepción (mensaje) en log
                return false;
            }
        }
        /* Fin de rectinas migrador a SAP () */

    }
}
