/*
 * Reads a seller's unprinted credit documents for one company from reg2009 and then loads the
 * related rows from reg2009h, reg2009a, reg2009b, reg2009c, reg2009k and reg2009kc. Each child
 * query is tied to those documents through company, sec_cre and doc_cre, and re-applies the
 * reg2009 filter inside an EXISTS subquery. reg0602 rows are selected through the seller's clients
 * in reg2005 or reg2005ze. One connection, one DataTable, one command and one adapter serve every
 * query in sequence, and the table's rows are cleared between reads. The result is an E_RI
 * container serialized with Json.NET and framed as "@" + JSON + "%", with respuesta "00" on
 * success, "02" when reg2009 has no matching rows and "01" when an exception is caught.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;

namespace WSV001
{
    public partial class WWS_DB
    {
        /// <summary>
        /// Uses compania and vendedor from ii_EBase as query parameters and ii_Fecha_Fin as the end
        /// of the fecha_mod_2009 range. ii_Fecha_Ini is the start of that range except for company
        /// CA01. ii_Entrada is trimmed into MAE before the try, so a null ii_Entrada throws to the
        /// caller and no framed response is built. The returned string is the framed JSON in every
        /// path that reaches the try.
        /// </summary>
        public string Lee_RI(E_Base ii_EBase, string ii_Entrada, DateTime ii_Fecha_Ini, DateTime ii_Fecha_Fin)
        {
            // Creamos La Tabla A Utilizar (Local, En el WS)
            DataTable MyDataTable = new DataTable("DT01");

            // Creamos Un Objeto De Coneccion
            OleDbConnection MyOleDbConnection = new OleDbConnection(MyConnectionString);

            // Definimos Listas Y Estructuras
            //-------------------------------

            //   Registro RI  Contenedor Para La Response
            E_RI RegRI = new E_RI();
            // Every list is created up front, so Json.NET writes an empty array rather than null
            // for any table that returns no rows.
            RegRI.Lreg2009 = new List<E_reg2009>();
            RegRI.Lreg2009h = new List<E_reg2009h>();
            RegRI.Lreg2009a = new List<E_reg2009a>();
            RegRI.Lreg2009b = new List<E_reg2009b>();
            RegRI.Lreg2009c = new List<E_reg2009c>();
            RegRI.Lreg2009k = new List<E_reg2009k>();
            RegRI.Lreg2009kc = new List<E_reg2009kc>();
            RegRI.Lreg0602 = new List<E_reg0602>();

            // Contenedor de Resultado si no hay registro en reg2009
            E_RI RESPUESTA_EN_0 = new E_RI();
            // A second container is used for the "02" and "01" answers, so a response that is not
            // "00" never carries rows that RegRI collected before the failure or the empty result.
            RESPUESTA_EN_0.Lreg2009 = new List<E_reg2009>();
            RESPUESTA_EN_0.Lreg2009h = new List<E_reg2009h>();
            RESPUESTA_EN_0.Lreg2009a = new List<E_reg2009a>();
            RESPUESTA_EN_0.Lreg2009b = new List<E_reg2009b>();
            RESPUESTA_EN_0.Lreg2009c = new List<E_reg2009c>();
            RESPUESTA_EN_0.Lreg2009k = new List<E_reg2009k>();
            RESPUESTA_EN_0.Lreg2009kc = new List<E_reg2009kc>();
            RESPUESTA_EN_0.Lreg0602 = new List<E_reg0602>();

            // Guardamos El Valor Pasado A Una Variable De Manejo Local
            string MAE = ii_Entrada.ToString().Trim();

            // Preparamos Las Salidas 
            //-----------------------
            string SALIDA = ""; // String que devuelve las transaciones JSON
            string MaeWhere = ""; // String que arma el WHERE O (*) 

            // Holds the condition shared by the first reg2009 query and the EXISTS subquery of
            // each child query. Its five "?" placeholders are bound in the order company, company,
            // seller, company, seller.
            string strWHERE = "";

            // Valores Pasados Como Parametros A Las Consultas
            string Compania = ii_EBase.compania ?? "";
            // A null company or seller is bound as an empty string. The CA01 test below reads
            // ii_EBase.compania directly, so a null company takes the else branch.
            string Vendedor = ii_EBase.vendedor ?? "";

            // For CA01 the range starts at the fixed literal 2020-01-01 00:00:00 and ii_Fecha_Ini
            // is ignored. The end of the range is ii_Fecha_Fin in both branches.
            if (ii_EBase.compania == "CA01")
            {
                // Matches documents of the company whose impreso_2009 is empty, whose
                // fecha_mod_2009 falls in the range and whose client is assigned to the seller in
                // reg2005 or in reg2005ze. The dates are written into the SQL as literals, not
                // parameters. InvariantCulture keeps "/" as the separator on any server culture,
                // so 5 March 2024 14:30 becomes '2024/03/05 14:30:00'.
                strWHERE = " compania_2009 = ?" +
                " and  impreso_2009 = ''" +
                " and  fecha_mod_2009 between '2020-01-01 00:00:00' and '" + ii_Fecha_Fin.ToString("yyyy/MM/dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture) + "'" +
                " and  (cliente_2009 in (select cliente_2005 " +
                " from reg2005 " +
                " where compania_2005 = ?" +
                " and  vendedor_2005 = ?)" +
                " or  cliente_2009 in (select cliente_2005ze" +
                " from reg2005ze " +
                " where compania_2005ze = ?" +
                " and vendedor_2005ze = ?))";
            }
            else
            {
                // This is the same condition as the CA01 branch except that the lower bound is
                // ii_Fecha_Ini. For example, ii_Fecha_Ini = 2024-03-01 00:00 and ii_Fecha_Fin =
                // 2024-03-31 23:59:59 give between '2024/03/01 00:00:00' and '2024/03/31
                // 23:59:59'.
                strWHERE = " compania_2009 = ?" +
                " and  impreso_2009 = ''" +
                " and  fecha_mod_2009 between '" + ii_Fecha_Ini.ToString("yyyy/MM/dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture) + "' and '" + ii_Fecha_Fin.ToString("yyyy/MM/dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture) + "'" +
                " and  (cliente_2009 in (select cliente_2005 " +
                " from reg2005 " +
                " where compania_2005 = ?" +
                " and  vendedor_2005 = ?)" +
                " or  cliente_2009 in (select cliente_2005ze" +
                " from reg2005ze " +
                " where compania_2005ze = ?" +
                " and vendedor_2005ze = ?))";
            }
            // Each child query opens "exists (select * from reg2009 where ... and " and ends with
            // this string. The extra ")" closes that subquery, and without it the SQL has an
            // unbalanced parenthesis.
            string strWHERECierre = strWHERE + ")";

            // Carga Los Parametros Del Comando En El Orden De Los (?)
            void CargaParametros(OleDbCommand comando, params string[] valores)
            {
                // OleDb binds parameters by position, not by name, so every parameter is named "?"
                // and the order of valores must match the order of the "?" marks in CommandText.
                // The clear is needed because the same command object is reused and would
                // otherwise keep the previous query's values.
                comando.Parameters.Clear();
                foreach (string valor in valores)
                {
                    comando.Parameters.AddWithValue("?", valor);
                }
            }

            //Inicio Del Try

            try
            {
                // The connection is opened once for all eight queries and closed in finally, which
                // also runs on the "02" and "01" returns.
                MyOleDbConnection.Open();
                MySQL = "select * " +
                "from reg2009 " +
                "where " + strWHERE;

                OleDbCommand myOleDbCommand = MyOleDbConnection.CreateCommand();

                myOleDbCommand.CommandText = MySQL;
                // These five values line up with strWHERE: compania_2009, then compania_2005 and
                // vendedor_2005, then compania_2005ze and vendedor_2005ze.
                CargaParametros(myOleDbCommand, Compania, Compania, Vendedor, Compania, Vendedor);

                OleDbDataAdapter myOleDbDataAdapter = new OleDbDataAdapter();

                myOleDbDataAdapter.SelectCommand = myOleDbCommand;
                // The connection is already open, so Fill leaves it open. Fill appends rows to
                // whatever MyDataTable already holds.
                myOleDbDataAdapter.Fill(MyDataTable);

                // lRow counts the credit documents in reg2009, and every later child query selects
                // again through the same filter. With none, the other lists and the bank list are
                // not read and code 02 is returned.
                long lRow = MyDataTable.Rows.Count;
                if (lRow <= 0)
                {
                    RESPUESTA_EN_0.respuesta = "02";
                    RESPUESTA_EN_0.descr_respu = "No Tiene Facturas Para este Vendedor";

                    // The framing is "@", the serialized object, then "%". The finally block still
                    // closes the connection after this return.
                    SALIDA = "@" + JsonConvert.SerializeObject(RESPUESTA_EN_0) + "%";
                    return SALIDA;
                }
                for (int i = 0; i < lRow; i++)
                {
                    // Preparamos la lectura
                    E_reg2009 _reg2009 = new E_reg2009();

                    // String columns go through ToString().Trim(), so a DBNull value becomes an
                    // empty string and padding from fixed-width columns is removed.
                    _reg2009.compania_2009 = MyDataTable.Rows[i]["compania_2009"].ToString().Trim();
                    _reg2009.cliente_2009 = MyDataTable.Rows[i]["cliente_2009"].ToString().Trim();
                    _reg2009.sec_cre_2009 = MyDataTable.Rows[i]["sec_cre_2009"].ToString().Trim();
                    _reg2009.doc_cre_2009 = MyDataTable.Rows[i]["doc_cre_2009"].ToString().Trim();
                    // DateTime and decimal columns are unboxed with direct casts. A DBNull value,
                    // or a provider type other than exactly DateTime or Decimal, throws
                    // InvalidCastException here, which the outer catch turns into a "01" response.
                    _reg2009.fecha_2009 = (System.DateTime)MyDataTable.Rows[i]["fecha_2009"];
                    _reg2009.tipo_doc_2009 = MyDataTable.Rows[i]["tipo_doc_2009"].ToString().Trim();
                    _reg2009.vendedor_2009 = MyDataTable.Rows[i]["vendedor_2009"].ToString().Trim();
                    _reg2009.pais_2009 = MyDataTable.Rows[i]["pais_2009"].ToString().Trim();
                    _reg2009.provincia_2009 = MyDataTable.Rows[i]["provincia_2009"].ToString().Trim();
                    _reg2009.municipio_2009 = MyDataTable.Rows[i]["municipio_2009"].ToString().Trim();
                    _reg2009.seccion_2009 = MyDataTable.Rows[i]["seccion_2009"].ToString().Trim();
                    _reg2009.paraje_2009 = MyDataTable.Rows[i]["paraje_2009"].ToString().Trim();
                    _reg2009.zona_2009 = MyDataTable.Rows[i]["zona_2009"].ToString().Trim();
                    _reg2009.empleado_2009 = MyDataTable.Rows[i]["empleado_2009"].ToString().Trim();
                    _reg2009.statu_2009 = MyDataTable.Rows[i]["statu_2009"].ToString().Trim();
                    _reg2009.encadenado_2009 = MyDataTable.Rows[i]["encadenado_2009"].ToString().Trim();
                    _reg2009.paso_cnt_2009 = MyDataTable.Rows[i]["paso_cnt_2009"].ToString().Trim();
                    _reg2009.audito_2009 = MyDataTable.Rows[i]["audito_2009"].ToString().Trim();
                    _reg2009.activo_2009 = MyDataTable.Rows[i]["activo_2009"].ToString().Trim();
                    _reg2009.tipo_cre_2009 = MyDataTable.Rows[i]["tipo_cre_2009"].ToString().Trim();
                    _reg2009.tiene_desc_2009 = MyDataTable.Rows[i]["tiene_desc_2009"].ToString().Trim();
                    _reg2009.impreso_2009 = MyDataTable.Rows[i]["impreso_2009"].ToString().Trim();
                    // The four discount, payment and value amounts, tasa_2009, valor_re_2009 and
                    // tasa_doc_2009 must all come back as System.Decimal for these casts to
                    // succeed.
                    _reg2009.p_descu_2009 = (decimal)MyDataTable.Rows[i]["p_descu_2009"];
                    _reg2009.v_descu_2009 = (decimal)MyDataTable.Rows[i]["v_descu_2009"];
                    _reg2009.abono_2009 = (decimal)MyDataTable.Rows[i]["abono_2009"];
                    _reg2009.valor_2009 = (decimal)MyDataTable.Rows[i]["valor_2009"];
                    _reg2009.moneda_2009 = MyDataTable.Rows[i]["moneda_2009"].ToString().Trim();
                    _reg2009.tasa_2009 = (decimal)MyDataTable.Rows[i]["tasa_2009"];
                    _reg2009.com_fis_2009 = MyDataTable.Rows[i]["com_fis_2009"].ToString().Trim();
                    _reg2009.valor_re_2009 = (decimal)MyDataTable.Rows[i]["valor_re_2009"];
                    _reg2009.moneda_doc_2009 = MyDataTable.Rows[i]["moneda_doc_2009"].ToString().Trim();
                    _reg2009.tasa_doc_2009 = (decimal)MyDataTable.Rows[i]["tasa_doc_2009"];
                    _reg2009.sec_cre_p_2009 = MyDataTable.Rows[i]["sec_cre_p_2009"].ToString().Trim();
                    _reg2009.doc_cre_p_2009 = MyDataTable.Rows[i]["doc_cre_p_2009"].ToString().Trim();
                    _reg2009.creado_por_2009 = MyDataTable.Rows[i]["creado_por_2009"].ToString().Trim();
                    _reg2009.fecha_cre_2009 = (System.DateTime)MyDataTable.Rows[i]["fecha_cre_2009"];
                    _reg2009.modifi_por_2009 = MyDataTable.Rows[i]["modifi_por_2009"].ToString().Trim();
                    _reg2009.fecha_mod_2009 = (System.DateTime)MyDataTable.Rows[i]["fecha_mod_2009"];
                    // Insertamos El Registro en la Lista

                    RegRI.Lreg2009.Add(_reg2009);
                }
                // Limpiamos  DataTable
                try
                {
                    // Clear removes the rows so the next Fill does not add its rows after the
                    // reg2009 ones. The columns stay, so the table gains the columns of each table
                    // read, and the code reads every value by name. Any exception from Clear is
                    // swallowed and reading continues.
                    MyDataTable.Clear();
                }
                catch (System.Exception)
                {
                }

                // Leemos reg2009h
                MySQL = "select * " +
                "from reg2009h " +
                "where compania_2009h = ? and " +
                " exists " +
                " (select * from reg2009 " +
                "where compania_2009 = compania_2009h " +
                " and  sec_cre_2009 = sec_cre_2009h " +
                " and  doc_cre_2009 = doc_cre_2009h " +
                " and " + strWHERECierre;

                // Selects the reg2009h rows of the company that belong to a document still
                // matching the reg2009 filter. The correlation is on company, sec_cre and doc_cre,
                // and the ")" from strWHERECierre closes the EXISTS.
                myOleDbCommand.CommandText = MySQL;
                // There are six values: the first binds compania_2009h and the remaining five bind
                // the "?" marks inside strWHERECierre in their usual order.
                CargaParametros(myOleDbCommand, Compania, Compania, Compania, Vendedor, Compania, Vendedor);
                myOleDbDataAdapter.SelectCommand = myOleDbCommand;
                myOleDbDataAdapter.Fill(MyDataTable);

                lRow = MyDataTable.Rows.Count;
                for (int i = 0; i < lRow; i++)
                {
                    E_reg2009h _reg2009h = new E_reg2009h();
                    _reg2009h.compania_2009h = MyDataTable.Rows[i]["compania_2009h"].ToString().Trim();
                    _reg2009h.sec_cre_2009h = MyDataTable.Rows[i]["sec_cre_2009h"].ToString().Trim();
                    _reg2009h.doc_cre_2009h = MyDataTable.Rows[i]["doc_cre_2009h"].ToString().Trim();
                    // n_linea_2009h is unboxed as int, so the provider must return Int32 for this
                    // column.
                    _reg2009h.n_linea_2009h = (int)MyDataTable.Rows[i]["n_linea_2009h"];
                    _reg2009h.concepto_2009h = MyDataTable.Rows[i]["concepto_2009h"].ToString().Trim();

                    RegRI.Lreg2009h.Add(_reg2009h);


                }

                // Limpiamos  DataTable
                try
                {
                    MyDataTable.Clear();
                }
                catch (System.Exception)
                {
                }

                // Leemos Reg2009a
                MySQL = "select * " +
                "from reg2009a " +
                "where compania_2009a = ? and " +
                " exists " +
                " (select * from reg2009 " +
                "where compania_2009 = compania_2009a " +
                " and  sec_cre_2009 = sec_cre_2009a " +
                " and  doc_cre_2009 = doc_cre_2009a " +
                " and " + strWHERECierre;

                // This uses the same correlated filter and the same six-value parameter order as
                // reg2009h, keyed on the _2009a columns.
                myOleDbCommand.CommandText = MySQL;
                CargaParametros(myOleDbCommand, Compania, Compania, Compania, Vendedor, Compania, Vendedor);
                myOleDbDataAdapter.SelectCommand = myOleDbCommand;
                myOleDbDataAdapter.Fill(MyDataTable);

                lRow = MyDataTable.Rows.Count;
                for (int i = 0; i < lRow; i++)
                {
                    E_reg2009a _reg2009a = new E_reg2009a();
                    _reg2009a.compania_2009a = MyDataTable.Rows[i]["compania_2009a"].ToString().Trim();
                    _reg2009a.sec_cre_2009a = MyDataTable.Rows[i]["sec_cre_2009a"].ToString().Trim();
                    _reg2009a.doc_cre_2009a = MyDataTable.Rows[i]["doc_cre_2009a"].ToString().Trim();
                    // Besides the credit-document key, each reg2009a row carries the debit
                    // document pair sec_deb_2009a and doc_deb_2009a along with its payment and
                    // discount amounts.
                    _reg2009a.sec_deb_2009a = MyDataTable.Rows[i]["sec_deb_2009a"].ToString().Trim();
                    _reg2009a.doc_deb_2009a = MyDataTable.Rows[i]["doc_deb_2009a"].ToString().Trim();
                    _reg2009a.descu_articulo_2009a = MyDataTable.Rows[i]["descu_articulo_2009a"].ToString().Trim();
                    _reg2009a.abono_2009a = (decimal)MyDataTable.Rows[i]["abono_2009a"];
                    _reg2009a.p_descu_2009a = (decimal)MyDataTable.Rows[i]["p_descu_2009a"];
                    _reg2009a.v_descu_2009a = (decimal)MyDataTable.Rows[i]["v_descu_2009a"];

                    RegRI.Lreg2009a.Add(_reg2009a);
                }
                // Limpiamos  DataTable
                try
                {
                    MyDataTable.Clear();
                }
                catch (System.Exception)
                {
                }

                // Leemos Reg2009b
                MySQL = "select * " +
                "from reg2009b " +
                "where compania_2009b = ? and " +
                " exists " +
                " (select * from reg2009 " +
                "where compania_2009 = compania_2009b " +
                " and  sec_cre_2009 = sec_cre_2009b " +
                " and  doc_cre_2009 = doc_cre_2009b " +
                " and " + strWHERECierre;

                // The reg2009b query follows the same pattern, and each row contributes only the
                // key and valor_2009b.
                myOleDbCommand.CommandText = MySQL;
                CargaParametros(myOleDbCommand, Compania, Compania, Compania, Vendedor, Compania, Vendedor);
                myOleDbDataAdapter.SelectCommand = myOleDbCommand;
                myOleDbDataAdapter.Fill(MyDataTable);

                lRow = MyDataTable.Rows.Count;
                for (int i = 0; i < lRow; i++)
                {

                    E_reg2009b _reg2009b = new E_reg2009b();
                    _reg2009b.compania_2009b = MyDataTable.Rows[i]["compania_2009b"].ToString().Trim();
                    _reg2009b.sec_cre_2009b = MyDataTable.Rows[i]["sec_cre_2009b"].ToString().Trim();
                    _reg2009b.doc_cre_2009b = MyDataTable.Rows[i]["doc_cre_2009b"].ToString().Trim();
                    _reg2009b.valor_2009b = (decimal)MyDataTable.Rows[i]["valor_2009b"];

                    RegRI.Lreg2009b.Add(_reg2009b);
                }

                // Limpiamos  DataTable
                try
                {
                    MyDataTable.Clear();
                }
                catch (System.Exception)
                {
                }

                // Leemos Reg2009c
                MySQL = "select * " +
                "from reg2009c " +
                "where compania_2009c = ? and " +
                " exists " +
                " (select * from reg2009 " +
                "where compania_2009 = compania_2009c " +
                " and  sec_cre_2009 = sec_cre_2009c " +
                " and  doc_cre_2009 = doc_cre_2009c " +
                " and " + strWHERECierre;

                // The reg2009c query uses the same correlated filter. Its rows add the sec_sal and
                // doc_sal pair and a line number.
                myOleDbCommand.CommandText = MySQL;
                CargaParametros(myOleDbCommand, Compania, Compania, Compania, Vendedor, Compania, Vendedor);
                myOleDbDataAdapter.SelectCommand = myOleDbCommand;
                myOleDbDataAdapter.Fill(MyDataTable);

                lRow = MyDataTable.Rows.Count;
                for (int i = 0; i < lRow; i++)
                {

                    E_reg2009c _reg2009c = new E_reg2009c();
                    _reg2009c.compania_2009c = MyDataTable.Rows[i]["compania_2009c"].ToString().Trim();
                    _reg2009c.sec_cre_2009c = MyDataTable.Rows[i]["sec_cre_2009c"].ToString().Trim();
                    _reg2009c.doc_cre_2009c = MyDataTable.Rows[i]["doc_cre_2009c"].ToString().Trim();
                    _reg2009c.sec_sal_2009c = MyDataTable.Rows[i]["sec_sal_2009c"].ToString().Trim();
                    _reg2009c.doc_sal_2009c = MyDataTable.Rows[i]["doc_sal_2009c"].ToString().Trim();
                    // As with the other line numbers, this cast requires an Int32 from the
                    // provider.
                    _reg2009c.n_linea_2009c = (int)MyDataTable.Rows[i]["n_linea_2009c"];
                    _reg2009c.p_descu_2009c = (decimal)MyDataTable.Rows[i]["p_descu_2009c"];
                    _reg2009c.v_descu_2009c = (decimal)MyDataTable.Rows[i]["v_descu_2009c"];

                    RegRI.Lreg2009c.Add(_reg2009c);

                }

                // Limpiamos  DataTable
                try
                {
                    MyDataTable.Clear();
                }
                catch (System.Exception)
                {
                }

                // Leemos Reg2009k
                MySQL = "select * " +
                "from reg2009k " +
                "where compania_2009k = ? and " +
                " exists " +
                " (select * from reg2009 " +
                "where compania_2009 = compania_2009k " +
                " and  sec_cre_2009 = sec_cre_2009k " +
                " and  doc_cre_2009 = doc_cre_2009k " +
                " and " + strWHERECierre;

                // The reg2009k query is built the same way. Each row carries a line number,
                // document type and number, an amount, a date and two text flags.
                myOleDbCommand.CommandText = MySQL;
                CargaParametros(myOleDbCommand, Compania, Compania, Compania, Vendedor, Compania, Vendedor);
                myOleDbDataAdapter.SelectCommand = myOleDbCommand;
                myOleDbDataAdapter.Fill(MyDataTable);

                lRow = MyDataTable.Rows.Count;
                for (int i = 0; i < lRow; i++)
                {
                    E_reg2009k _reg2009k = new E_reg2009k();
                    _reg2009k.compania_2009k = MyDataTable.Rows[i]["compania_2009k"].ToString().Trim();
                    _reg2009k.sec_cre_2009k = MyDataTable.Rows[i]["sec_cre_2009k"].ToString().Trim();
                    _reg2009k.doc_cre_2009k = MyDataTable.Rows[i]["doc_cre_2009k"].ToString().Trim();
                    _reg2009k.n_linea_2009k = (int)MyDataTable.Rows[i]["n_linea_2009k"];
                    _reg2009k.tipo_doc_2009k = MyDataTable.Rows[i]["tipo_doc_2009k"].ToString().Trim();
                    _reg2009k.doc_num_2009k = MyDataTable.Rows[i]["doc_num_2009k"].ToString().Trim();
                    _reg2009k.valor_2009k = (decimal)MyDataTable.Rows[i]["valor_2009k"];
                    _reg2009k.descr_2009k = MyDataTable.Rows[i]["descr_2009k"].ToString().Trim();
                    // fecha_2009k is unboxed directly, so a DBNull date in any reg2009k row ends
                    // the whole call with code "01".
                    _reg2009k.fecha_2009k = (System.DateTime)MyDataTable.Rows[i]["fecha_2009k"];
                    _reg2009k.auditada_2009k = MyDataTable.Rows[i]["auditada_2009k"].ToString().Trim();
                    _reg2009k.depositada_2009k = MyDataTable.Rows[i]["depositada_2009k"].ToString().Trim();
                    RegRI.Lreg2009k.Add(_reg2009k);

                }
                // Limpiamos  DataTable
                try
                {
                    MyDataTable.Clear();
                }
                catch (System.Exception)
                {
                }

                // Leemos Reg2009kc
                MySQL = "select * " +
                "from reg2009kc " +
                "where compania_2009kc = ? and " +
                " exists " +
                " (select * from reg2009 " +
                "where compania_2009 = compania_2009kc " +
                " and  sec_cre_2009 = sec_cre_2009kc " +
                " and  doc_cre_2009 = doc_cre_2009kc " +
                " and " + strWHERECierre;

                // The reg2009kc query is the last one bound to the reg2009 documents and uses the
                // same six parameters in the same order.
                myOleDbCommand.CommandText = MySQL;
                CargaParametros(myOleDbCommand, Compania, Compania, Compania, Vendedor, Compania, Vendedor);
                myOleDbDataAdapter.SelectCommand = myOleDbCommand;
                myOleDbDataAdapter.Fill(MyDataTable);

                lRow = MyDataTable.Rows.Count;
                for (int i = 0; i < lRow; i++)
                {

                    E_reg2009kc _reg2009kc = new E_reg2009kc();
                    _reg2009kc.compania_2009kc = MyDataTable.Rows[i]["compania_2009kc"].ToString().Trim();
                    _reg2009kc.sec_cre_2009kc = MyDataTable.Rows[i]["sec_cre_2009kc"].ToString().Trim();
                    _reg2009kc.doc_cre_2009kc = MyDataTable.Rows[i]["doc_cre_2009kc"].ToString().Trim();
                    _reg2009kc.n_linea_2009kc = (int)MyDataTable.Rows[i]["n_linea_2009kc"];
                    _reg2009kc.tipo_doc_2009kc = MyDataTable.Rows[i]["tipo_doc_2009kc"].ToString().Trim();
                    _reg2009kc.valor_comi_2009kc = (decimal)MyDataTable.Rows[i]["valor_comi_2009kc"];

                    RegRI.Lreg2009kc.Add(_reg2009kc);

                }

                // Limpiamos  DataTable
                try
                {
                    // This clear drops the reg2009kc rows before the reg0602 read. As after each
                    // earlier read, a failure is ignored.
                    MyDataTable.Clear();
                }
                catch (System.Exception)
                {
                }

                // Leemos Reg0602
                MySQL = "select * " +
                "from reg0602 " +
                "where compania_0602 = ? and " +
                " exists " +
                " (select cliente_2005 from reg2005 " +
                "where compania_2005 = compania_0602 " +
                " and  vendedor_2005 = ?" +
                " or  cliente_2005 in (select cliente_2005ze" +
                " from reg2005ze " +
                " where compania_2005ze = ?" +
                " and vendedor_2005ze = ?))";

                // Unlike the earlier queries, this one is not tied to the reg2009 documents or the
                // date range. It binds four values in order: company for compania_0602, seller for
                // vendedor_2005, then company and seller for reg2005ze. In SQL, AND binds tighter
                // than OR, so the subquery condition reads as (compania_2005 = compania_0602 and
                // vendedor_2005 = ?) or cliente_2005 in (...).
                myOleDbCommand.CommandText = MySQL;
                CargaParametros(myOleDbCommand, Compania, Vendedor, Compania, Vendedor);
                myOleDbDataAdapter.SelectCommand = myOleDbCommand;
                myOleDbDataAdapter.Fill(MyDataTable);

                lRow = MyDataTable.Rows.Count;
                for (int i = 0; i < lRow; i++)
                {
                    E_reg0602 _reg0602 = new E_reg0602();
                    _reg0602.compania_0602 = MyDataTable.Rows[i]["compania_0602"].ToString().Trim();
                    _reg0602.banco_0602 = MyDataTable.Rows[i]["banco_0602"].ToString().Trim();
                    _reg0602.descr_0602 = MyDataTable.Rows[i]["descr_0602"].ToString().Trim();
                    _reg0602.statu_0602 = MyDataTable.Rows[i]["statu_0602"].ToString().Trim();
                    _reg0602.modifi_por_0602 = MyDataTable.Rows[i]["modifi_por_0602"].ToString().Trim();
                    // fecha_mod_0602 is unboxed as DateTime, with the same DBNull and type rule as
                    // the other date columns.
                    _reg0602.fecha_mod_0602 = (System.DateTime)MyDataTable.Rows[i]["fecha_mod_0602"];

                    RegRI.Lreg0602.Add(_reg0602);
                }
                // Code "00" is set only after all eight reads have finished. A row count of zero
                // in any child table or in reg0602 still yields "00" with an empty array for that
                // list.
                RegRI.respuesta = "00";
                RegRI.descr_respu = "OK";
                SALIDA = "@" + JsonConvert.SerializeObject(RegRI) + "%";
                return SALIDA;
            }
            catch (Exception e)
            {
                // Code 01 carries e.Message as the description. Any lists already filled in
                // RegRI are discarded, and only the empty container is serialized.
                RESPUESTA_EN_0.respuesta = "01";
                RESPUESTA_EN_0.descr_respu = e.Message;
                SALIDA = "@" + JsonConvert.SerializeObject(RESPUESTA_EN_0) + "%";
                return SALIDA;
            }
            finally
            {
                // Closing here covers the "00", "02" and "01" returns alike, because finally runs
                // after each return statement in the try and the catch.
                MyOleDbConnection.Close();
            }
        }
    }
}
