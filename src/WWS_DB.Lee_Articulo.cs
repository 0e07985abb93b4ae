/*
 * Reads the items of one company and one item group whose modification date falls in a given
 * range, plus rows of sixteen related tables, and returns them as one JSON text. It runs seventeen
 * queries in sequence on a single OleDb connection, reusing one DataTable, one command and the
 * class member MySQL, and copies each row field by field into a typed record in the matching list
 * of EArticulo. Most related queries select rows through the shared group filter sFiltro used as a
 * subquery. The reply carries code "00", "02" when nothing in the range changed, or "01" with the
 * exception message when a step inside the try fails.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Globalization;
using GEN_19N;                  //  Libreria General
using Newtonsoft.Json;          //  Libreria para Manejo de Json


namespace WSV001
{
    public partial class WWS_DB
    {
        #region "Clase Lee"
        // ------------------------
        // Clase Lee
        // ------------------------
        public string Lee_Articulo(E_Base ii_EBase, string ii_Entrada, DateTime ii_Fecha_Ini, DateTime ii_Fecha_Fin)
        {                                                                                       //
            // EArticulo collects every row read. Each of its lists is created here because the
            // loops below call Add on them without checking for null; a list left out would throw
            // NullReferenceException inside the try and turn the whole reply into a "01" error.
            E_Articulo EArticulo = new E_Articulo();
            // EBase gets a fresh, empty E_Base. Nothing from ii_EBase is copied into it; the input
            // object is only read for its compania and vendedor values further down.
            EArticulo.EBase = new E_Base();
            EArticulo.ERespuesta = new E_Respuesta();
            // Lreg3003 receives the main item rows. The remaining lists are filled in the order of
            // the queries below, one list for each related table.
            EArticulo.Lreg3003 = new System.Collections.Generic.List<E_reg3003>();
            EArticulo.Lreg3001b = new System.Collections.Generic.List<E_reg3001b>();
            EArticulo.Lreg3001d = new System.Collections.Generic.List<E_reg3001d>();
            EArticulo.Lreg3001e = new System.Collections.Generic.List<E_reg3001e>();
            EArticulo.Lreg3001f = new System.Collections.Generic.List<E_reg3001f>();
            EArticulo.Lreg3001g = new System.Collections.Generic.List<E_reg3001g>();
            EArticulo.Lreg3001h = new System.Collections.Generic.List<E_reg3001h>();
            EArticulo.Lreg3003b = new System.Collections.Generic.List<E_reg3003b>();
            EArticulo.Lreg3005b = new System.Collections.Generic.List<E_reg3005b>();
            EArticulo.Lreg3005c = new System.Collections.Generic.List<E_reg3005c>();
            EArticulo.Lreg3007 = new System.Collections.Generic.List<E_reg3007>();
            EArticulo.Lreg3007a = new System.Collections.Generic.List<E_reg3007a>();
            EArticulo.Lreg3009 = new System.Collections.Generic.List<E_reg3009>();
            EArticulo.Lreg3009a = new System.Collections.Generic.List<E_reg3009a>();
            EArticulo.Lreg3009g = new System.Collections.Generic.List<E_reg3009g>();
            EArticulo.Lreg3009h = new System.Collections.Generic.List<E_reg3009h>();
            EArticulo.Lreg3009i = new System.Collections.Generic.List<E_reg3009i>();

            // EArticuloVacio is serialized on the empty and error paths. Its lists are also
            // pre-created so those responses have the same JSON shape as a successful one.
            E_Articulo EArticuloVacio = new E_Articulo();                                       //  Clase Salida    ->  Lectura
            EArticuloVacio.EBase = new E_Base();
            EArticuloVacio.ERespuesta = new E_Respuesta();
            EArticuloVacio.Lreg3003 = new System.Collections.Generic.List<E_reg3003>();
            EArticuloVacio.Lreg3001b = new System.Collections.Generic.List<E_reg3001b>();
            EArticuloVacio.Lreg3001d = new System.Collections.Generic.List<E_reg3001d>();
            EArticuloVacio.Lreg3001e = new System.Collections.Generic.List<E_reg3001e>();
            EArticuloVacio.Lreg3001f = new System.Collections.Generic.List<E_reg3001f>();
            EArticuloVacio.Lreg3001g = new System.Collections.Generic.List<E_reg3001g>();
            EArticuloVacio.Lreg3001h = new System.Collections.Generic.List<E_reg3001h>();
            EArticuloVacio.Lreg3003b = new System.Collections.Generic.List<E_reg3003b>();
            EArticuloVacio.Lreg3005b = new System.Collections.Generic.List<E_reg3005b>();
            EArticuloVacio.Lreg3005c = new System.Collections.Generic.List<E_reg3005c>();
            EArticuloVacio.Lreg3007 = new System.Collections.Generic.List<E_reg3007>();
            EArticuloVacio.Lreg3007a = new System.Collections.Generic.List<E_reg3007a>();
            EArticuloVacio.Lreg3009 = new System.Collections.Generic.List<E_reg3009>();
            EArticuloVacio.Lreg3009a = new System.Collections.Generic.List<E_reg3009a>();
            EArticuloVacio.Lreg3009g = new System.Collections.Generic.List<E_reg3009g>();
            EArticuloVacio.Lreg3009h = new System.Collections.Generic.List<E_reg3009h>();
            EArticuloVacio.Lreg3009i = new System.Collections.Generic.List<E_reg3009i>();

            // This runs before the try, so a null ii_Entrada throws NullReferenceException
            // straight to the caller instead of producing a "01" reply.
            String sEntrada = ii_Entrada.ToString().Trim();                                     //  Entrada a String
            // ss holds the final wrapped JSON text that each return path sends back.
            String ss = "";                                                                     //
            String s3 = "";                                                                     //  Filtro Generico

            // Concatenating with "" turns a null compania into an empty string. Doubling each
            // single quote keeps a quote inside the value from ending the SQL literal: for example
            // A'B becomes A''B. Like the two lines after it, this runs outside the try, so a null
            // ii_EBase throws to the caller.
            String sCompania = ("" + ii_EBase.compania).Replace("'", "''");                     //  Compania para SQL
            // The item group comes from aa_ggrupo_3001g, a member of the class rather than a
            // parameter, so its value at call time decides which group is read. It is quoted the
            // same way as the company.
            String sGgrupo = ("" + aa_ggrupo_3001g).Replace("'", "''");                         //  Grupo para SQL
            // The vendor is used only by the reg3005b and reg3005c queries, inside their reg0188
            // conditions.
            String sVendedor = ("" + ii_EBase.vendedor).Replace("'", "''");                     //  Vendedor para SQL

            // sFiltro starts with " from " so that any select list can be put in front of it: the
            // first query adds "select reg3003 .*" and the later ones add "select distinct
            // <column>" to build IN subqueries. It joins each item to its reg3001g group row by
            // company and group. It keeps only groups whose ggrupo_3001g equals sGgrupo. It has no
            // date condition, so the subqueries cover every item of the group, changed or not.
            String sFiltro = " from reg3003, reg3001g bb " +
                   " where bb.compania_3001g  = compania_3003" +
                   " and  bb.grupo_3001g = grupo_3003" +
                   " and  compania_3003 = '" + sCompania + "'" +
                    " and  bb.ggrupo_3001g = '" + sGgrupo + "'";                                  //

            // The catch below covers only the steps from here on. The string building above and
            // any exception it raises are not turned into a "01" reply.
            try
            {
                // One DataTable serves all seventeen queries. Clear only drops rows, and each Fill
                // adds any column the table lacks, since that is the adapter's default when
                // columns are missing. The schema therefore grows with every query. Every column
                // name carries its own table's suffix, so the columns of different tables never
                // share a name.
                DataTable DataTable = new DataTable("DT01");
                // The using block disposes the connection on every exit: on either return inside
                // it, and on an exception, which disposes it before the catch below runs.
                using (OleDbConnection Conne = new OleDbConnection(MyConnectionString))         //  Abrir la conexion
                {
                    // "yyyy/MM/dd HH:mm:ss" keeps whole seconds only. The invariant culture keeps
                    // its "/" and ":" whatever the thread culture. BETWEEN includes both ends of
                    // the range.
                    Conne.Open();                                                               //
                                                                                                //
                    MySQL = "select reg3003 .* " + sFiltro +
                            " and fecha_mod_3003 between '" + ii_Fecha_Ini.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture) +
                            "' and '" + ii_Fecha_Fin.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture) + "'" +
                            "  order by articulo_3003 ";                                        //  Unico por Registro
                                                                                                //
                    OleDbCommand OleDbMiComando = Conne.CreateCommand();                        //  Crear el Comando
                    // MySQL is a class member, not a local variable. Each section overwrites it
                    // before running its query, so after the call it holds the last statement that
                    // was built.
                    OleDbMiComando.CommandText = MySQL;                                         //  Colocar el MySQL
                                                                                                //
                    OleDbDataAdapter DataAdapter = new OleDbDataAdapter();                      //  Ejecutar los Datos
                    // The adapter runs only its SelectCommand, and this command already belongs to
                    // the open connection Conne.
                    DataAdapter.SelectCommand = OleDbMiComando;                                 //  Ejecutar los Datos
                    // Fill finds the connection already open and leaves it open. The same
                    // connection therefore serves every later query without being opened again.
                    DataAdapter.Fill(DataTable);                                                //  Obtener el Dataset
                                                                                                //
                    long RowCount = DataTable.Rows.Count;                                       //  Contar Numero de Reg.
                    // When no item of the group changed in the range, the related tables are
                    // still read, since some of them may have changed in the range.
                    bool SinArticulo = RowCount <= 0;

                    // ---------------------------------------------------------------------------------------
                    //  reg3003
                    // ---------------------------------------------------------------------------------------
                    GEN_19N.Lib_19N Lib01 = new GEN_19N.Lib_19N();
                    // qqArticulo keeps the raw trimmed code so that it can be compared with the
                    // cleaned version on the next lines.
                    String qqArticulo = "";
                    // The rows arrive sorted by articulo_3003, so Lreg3003 keeps that order.
                    // RowCount holds this first query's count until the next section assigns it
                    // again.
                    for (int i = 0; i < RowCount; i++)
                    {
                        E_reg3003 Rc = new E_reg3003();
                        // ToString on a DBNull cell gives an empty string, so a NULL text column
                        // becomes "" here instead of failing. The same holds for every text field
                        // read this way below.
                        Rc.compania_3003 = DataTable.Rows[i]["compania_3003"].ToString().Trim();
                        qqArticulo = DataTable.Rows[i]["articulo_3003"].ToString().Trim();
                        // The stored code is the value returned by Borra_Char_Esp_02. If it
                        // differs from the raw code, the next line skips the row.
                        Rc.articulo_3003 = Lib01.Borra_Char_Esp_02(qqArticulo);
                        // A row whose code changes under cleaning is left out of Lreg3003
                        // completely. The related queries pick their rows through sFiltro in SQL,
                        // not through this list, so rows that belong to such an item can still
                        // appear in the other lists.
                        if (qqArticulo != Rc.articulo_3003) { continue; }
                        // The two descriptions are read raw and cleaned afterwards. Unlike the
                        // code, a change in a description does not skip the row; the cleaned text
                        // is simply what gets stored.
                        Rc.descr_3003 = DataTable.Rows[i]["descr_3003"].ToString().Trim();
                        Rc.descr_i_3003 = DataTable.Rows[i]["descr_i_3003"].ToString().Trim();
                        Rc.descr_3003 = Lib01.Borra_Char_Esp_02(Rc.descr_3003);
                        Rc.descr_i_3003 = Lib01.Borra_Char_Esp_02(Rc.descr_i_3003);
                        Rc.referencia_3003 = DataTable.Rows[i]["referencia_3003"].ToString().Trim();
                        Rc.n_pieza_3003 = DataTable.Rows[i]["n_pieza_3003"].ToString().Trim();
                        Rc.proveedor_3003 = DataTable.Rows[i]["proveedor_3003"].ToString().Trim();
                        Rc.fabricante_3003 = DataTable.Rows[i]["fabricante_3003"].ToString().Trim();
                        Rc.almacen_3003 = DataTable.Rows[i]["almacen_3003"].ToString().Trim();
                        Rc.tramo_3003 = DataTable.Rows[i]["tramo_3003"].ToString().Trim();
                        Rc.clasifica_3003 = DataTable.Rows[i]["clasifica_3003"].ToString().Trim();
                        Rc.tipo_3003 = DataTable.Rows[i]["tipo_3003"].ToString().Trim();
                        Rc.categoria_3003 = DataTable.Rows[i]["categoria_3003"].ToString().Trim();
                        Rc.grupo_3003 = DataTable.Rows[i]["grupo_3003"].ToString().Trim();
                        Rc.t_unidad_3003 = DataTable.Rows[i]["t_unidad_3003"].ToString().Trim();
                        Rc.t_unidad_oe_3003 = DataTable.Rows[i]["t_unidad_oe_3003"].ToString().Trim();
                        Rc.t_unidad_os_3003 = DataTable.Rows[i]["t_unidad_os_3003"].ToString().Trim();
                        Rc.c_nreorden_3003 = DataTable.Rows[i]["c_nreorden_3003"].ToString().Trim();
                        Rc.apli_inv_3003 = DataTable.Rows[i]["apli_inv_3003"].ToString().Trim();
                        Rc.entra_auto_3003 = DataTable.Rows[i]["entra_auto_3003"].ToString().Trim();
                        Rc.statu_3003 = DataTable.Rows[i]["statu_3003"].ToString().Trim();
                        // A direct cast unboxes the cell. A NULL value (DBNull) or a boxed value
                        // of another numeric type throws InvalidCastException. That aborts the
                        // whole read and produces a "01" reply. Every decimal field below follows
                        // this rule.
                        Rc.por_comi_3003 = (decimal)DataTable.Rows[i]["por_comi_3003"];
                        Rc.valor_comi_3003 = (decimal)DataTable.Rows[i]["valor_comi_3003"];
                        Rc.dia_recibir_3003 = (decimal)DataTable.Rows[i]["dia_recibir_3003"];
                        Rc.dia_entrega_3003 = (decimal)DataTable.Rows[i]["dia_entrega_3003"];
                        Rc.dia_vence_ent_3003 = (decimal)DataTable.Rows[i]["dia_vence_ent_3003"];
                        Rc.dia_uso_sal_3003 = (decimal)DataTable.Rows[i]["dia_uso_sal_3003"];
                        Rc.moneda_3003 = DataTable.Rows[i]["moneda_3003"].ToString().Trim();
                        Rc.espera_despacho_3003 = DataTable.Rows[i]["espera_despacho_3003"].ToString().Trim();
                        Rc.imp_inclu_precio_3003 = DataTable.Rows[i]["imp_inclu_precio_3003"].ToString().Trim();
                        Rc.bandeja_3003 = DataTable.Rows[i]["bandeja_3003"].ToString().Trim();
                        Rc.n_c_barra_3003 = DataTable.Rows[i]["n_c_barra_3003"].ToString().Trim();
                        Rc.n_record_en_fac_3003 = DataTable.Rows[i]["n_record_en_fac_3003"].ToString().Trim();
                        Rc.por_punto_3003 = (decimal)DataTable.Rows[i]["por_punto_3003"];
                        Rc.valor_punto_3003 = (decimal)DataTable.Rows[i]["valor_punto_3003"];
                        Rc.no_apli_costo_real_3003 = DataTable.Rows[i]["no_apli_costo_real_3003"].ToString().Trim();
                        Rc.no_apli_cxp_3003 = DataTable.Rows[i]["no_apli_cxp_3003"].ToString().Trim();
                        Rc.t_unidad_b_3003 = DataTable.Rows[i]["t_unidad_b_3003"].ToString().Trim();
                        // Unboxing to int needs a cell that holds exactly an Int32. A column
                        // returned as Int16, Int64 or decimal throws here, even when its value
                        // would fit.
                        Rc.dia_inv_standart_3003 = (int)DataTable.Rows[i]["dia_inv_standart_3003"];
                        Rc.comando_3003 = DataTable.Rows[i]["comando_3003"].ToString().Trim();
                        Rc.ref_suplidor_3003 = DataTable.Rows[i]["ref_suplidor_3003"].ToString().Trim();
                        Rc.n_i_certificado_3003 = DataTable.Rows[i]["n_i_certificado_3003"].ToString().Trim();
                        Rc.no_aplica_oferta_3003 = DataTable.Rows[i]["no_aplica_oferta_3003"].ToString().Trim();
                        Rc.no_aplica_descuento_3003 = DataTable.Rows[i]["no_aplica_descuento_3003"].ToString().Trim();
                        Rc.creado_por_3003 = DataTable.Rows[i]["creado_por_3003"].ToString().Trim();
                        // DateTime cells must not be NULL either. One missing creation date makes
                        // the whole call fail.
                        Rc.fecha_cre_3003 = (DateTime)DataTable.Rows[i]["fecha_cre_3003"];
                        Rc.modifi_por_3003 = DataTable.Rows[i]["modifi_por_3003"].ToString().Trim();
                        // The query's BETWEEN condition keeps fecha_mod_3003 inside the requested
                        // range, both ends included.
                        Rc.fecha_mod_3003 = (DateTime)DataTable.Rows[i]["fecha_mod_3003"];

                        // The record is added only after every field has been read, so a cast
                        // failure never leaves a half-filled record in the list. The failure still
                        // turns the whole reply into "01".
                        EArticulo.Lreg3003.Add(Rc);
                    }

                    // ---------------------------------------------------------------------------------------
                    //  reg3001b
                    // ---------------------------------------------------------------------------------------
                    MySQL = "select *  from reg3001b " +
                            " where compania_3001b = '" + sCompania + "'" +
                            " and  fecha_mod_3001b between '" + ii_Fecha_Ini.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture) + "' and '" + ii_Fecha_Fin.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture) + "'" +
                            " and  tramo_3001b in (select distinct tramo_3003 " + sFiltro + ") ";   //  Unico por Registro
                    // The query above keeps the company's reg3001b rows changed in the range whose
                    // tramo is used by any item of the group, including items outside the range.
                    // Clearing the table drops the item rows read above. The empty catch ignores a
                    // failure of Clear itself.
                    try { DataTable.Clear(); } catch (Exception) { }                                //  X no dar perdida de memoria
                    // The same command object is reused; only its text changes for each query.
                    OleDbMiComando.CommandText = MySQL;                                             //  Colocar el MySQL
                    // A new adapter is bound to that command for each query. The previous adapter
                    // is simply replaced.
                    DataAdapter = new OleDbDataAdapter();                                           //  Ejecutar los Datos
                    DataAdapter.SelectCommand = OleDbMiComando;                                     //  Ejecutar los Datos
                    // Fill adds the reg3001b columns next to the reg3003 columns already in the
                    // schema. In this query's rows the reg3003 columns hold DBNull, and the loop
                    // never reads them.
                    DataAdapter.Fill(DataTable);                                                    //  Obtener el Dataset

                    // RowCount now counts only this query's rows, because Clear emptied the table
                    // before the Fill.
                    RowCount = DataTable.Rows.Count;                                                //  Contar Numero de Reg.
                    for (int i = 0; i < RowCount; i++)
                    {
                        // The loop reads only columns suffixed 3001b, so the leftover columns from
                        // earlier queries have no effect.
                        E_reg3001b Rc = new E_reg3001b();
                        Rc.compania_3001b = DataTable.Rows[i]["compania_3001b"].ToString().Trim();
                        Rc.tramo_3001b = DataTable.Rows[i]["tramo_3001b"].ToString().Trim();
                        Rc.descr_3001b = DataTable.Rows[i]["descr_3001b"].ToString().Trim();
                        Rc.localizacion_3001b = DataTable.Rows[i]["localizacion_3001b"].ToString().Trim();
                        Rc.empleado_3001b = DataTable.Rows[i]["empleado_3001b"].ToString().Trim();
                        Rc.statu_3001b = DataTable.Rows[i]["statu_3001b"].ToString().Trim();
                        Rc.creado_por_3001b = DataTable.Rows[i]["creado_por_3001b"].ToString().Trim();
                        // A NULL in either date column of reg3001b raises InvalidCastException
                        // here.
                        Rc.fecha_cre_3001b = (DateTime)DataTable.Rows[i]["fecha_cre_3001b"];
                        Rc.modifi_por_3001b = DataTable.Rows[i]["modifi_por_3001b"].ToString().Trim();
                        Rc.fecha_mod_3001b = (DateTime)DataTable.Rows[i]["fecha_mod_3001b"];

                        // Each reg3001b row that passed the SQL filter is sent unchanged apart
                        // from trimming; no code cleaning is applied to related tables.
                        EArticulo.Lreg3001b.Add(Rc);
                    }

                    // ---------------------------------------------------------------------------------------
                    //  reg3001d
                    // ---------------------------------------------------------------------------------------
                    MySQL = "select *  from reg3001d " +
                            " where compania_3001d = '" + sCompania + "'" +
                            " and  fecha_mod_3001d between '" + ii_Fecha_Ini.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture) + "' and '" + ii_Fecha_Fin.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture) + "'" +
                            " and  clasifica_3001d in (select distinct clasifica_3003 " + sFiltro + ") ";       //  Unico por Registro
                    // The query above matches reg3001d.clasifica_3001d against the clasifica_3003
                    // values of all items in the group, and also limits rows to the company and
                    // the range.
                    try { DataTable.Clear(); } catch (Exception) { }                                //  X no dar perdida de memoria
                    OleDbMiComando.CommandText = MySQL;                                             //  Colocar el MySQL
                    DataAdapter = new OleDbDataAdapter();                                           //  Ejecutar los Datos
                    DataAdapter.SelectCommand = OleDbMiComando;                                     //  Ejecutar los Datos
                    // The schema grows again with the reg3001d columns; the rows read in the
                    // previous section are already gone because of the Clear.
                    DataAdapter.Fill(DataTable);                                                    //  Obtener el Dataset

                    // An empty result leaves RowCount at 0, so the loop does not run and Lreg3001d
                    // stays an empty list.
                    RowCount = DataTable.Rows.Count;                                                //  Contar Numero de Reg.
                    for (int i = 0; i < RowCount; i++)
                    {
                        // Text fields are trimmed; NULL text turns into "" through
                        // DBNull.ToString.
                        E_reg3001d Rc = new E_reg3001d();
                        Rc.compania_3001d = DataTable.Rows[i]["compania_3001d"].ToString().Trim();
                        Rc.clasifica_3001d = DataTable.Rows[i]["clasifica_3001d"].ToString().Trim();
                        Rc.descr_3001d = DataTable.Rows[i]["descr_3001d"].ToString().Trim();
                        Rc.grupo_3001d = DataTable.Rows[i]["grupo_3001d"].ToString().Trim();
                        Rc.statu_3001d = DataTable.Rows[i]["statu_3001d"].ToString().Trim();
                        Rc.creado_por_3001d = DataTable.Rows[i]["creado_por_3001d"].ToString().Trim();
                        // A NULL creation or modification date makes the cast throw, which ends
                        // the call with "01".
                        Rc.fecha_cre_3001d = (DateTime)DataTable.Rows[i]["fecha_cre_3001d"];
                        Rc.modifi_por_3001d = DataTable.Rows[i]["modifi_por_3001d"].ToString().Trim();
                        Rc.fecha_mod_3001d = (DateTime)DataTable.Rows[i]["fecha_mod_3001d"];

                        // Rows are appended in the order the database returns them; this query has
                        // no ORDER BY.
                        EArticulo.Lreg3001d.Add(Rc);
                    }

                    // ---------------------------------------------------------------------------------------
                    //  reg3001e
                    // ---------------------------------------------------------------------------------------
                    MySQL = "select *  from reg3001e " +
                            " where compania_3001e = '" + sCompania + "'" +
                            " and  fecha_mod_3001e between '" + ii_Fecha_Ini.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture) + "' and '" + ii_Fecha_Fin.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture) + "'" +
                            " and  tipo_art_3001e in (select distinct tipo_3003 " + sFiltro + ") ";       //  Unico por Registro
                    // The link here pairs different column names: reg3001e.tipo_art_3001e is
                    // compared with reg3003.tipo_3003 through the subquery. The company and the
                    // range also apply.
                    try { DataTable.Clear(); } catch (Exception) { }                                //  X no dar perdida de memoria
                    OleDbMiComando.CommandText = MySQL;                                             //  Colocar el MySQL
                    DataAdapter = new OleDbDataAdapter();                                           //  Ejecutar los Datos
                    DataAdapter.SelectCommand = OleDbMiComando;                                     //  Ejecutar los Datos
                    // Fill places this query's rows under the reg3001e columns added to the shared
                    // schema.
                    DataAdapter.Fill(DataTable);                                                    //  Obtener el Dataset

                    // RowCount is a long, while the loop index is an int. The comparison still
                    // works for any count a DataTable can hold.
                    RowCount = DataTable.Rows.Count;                                                //  Contar Numero de Reg.
                    for (int i = 0; i < RowCount; i++)
                    {
                        // Every numeric field of this record is unboxed directly, so each one
                        // needs a non-NULL value of the exact column type.
                        E_reg3001e Rc = new E_reg3001e();
                        Rc.compania_3001e = DataTable.Rows[i]["compania_3001e"].ToString().Trim();
                        Rc.tipo_art_3001e = DataTable.Rows[i]["tipo_art_3001e"].ToString().Trim();
                        Rc.descr_3001e = DataTable.Rows[i]["descr_3001e"].ToString().Trim();
                        Rc.t_articulo_3001e = DataTable.Rows[i]["t_articulo_3001e"].ToString().Trim();
                        Rc.grupo_3001e = DataTable.Rows[i]["grupo_3001e"].ToString().Trim();
                        Rc.statu_3001e = DataTable.Rows[i]["statu_3001e"].ToString().Trim();
                        Rc.apli_inv_3001e = DataTable.Rows[i]["apli_inv_3001e"].ToString().Trim();
                        Rc.entra_auto_3001e = DataTable.Rows[i]["entra_auto_3001e"].ToString().Trim();
                        // The five factor fields are read as decimal one after another; any of
                        // them NULL ends the whole call.
                        Rc.factor_p1_3001e = (decimal)DataTable.Rows[i]["factor_p1_3001e"];
                        Rc.factor_p2_3001e = (decimal)DataTable.Rows[i]["factor_p2_3001e"];
                        Rc.factor_p3_3001e = (decimal)DataTable.Rows[i]["factor_p3_3001e"];
                        Rc.factor_p4_3001e = (decimal)DataTable.Rows[i]["factor_p4_3001e"];
                        Rc.factor_p5_3001e = (decimal)DataTable.Rows[i]["factor_p5_3001e"];
                        Rc.impuesto_3001e = (decimal)DataTable.Rows[i]["impuesto_3001e"];
                        Rc.por_comi_3001e = (decimal)DataTable.Rows[i]["por_comi_3001e"];
                        Rc.valor_comi_3001e = (decimal)DataTable.Rows[i]["valor_comi_3001e"];
                        Rc.por_punto_3001e = (decimal)DataTable.Rows[i]["por_punto_3001e"];
                        Rc.valor_punto_3001e = (decimal)DataTable.Rows[i]["valor_punto_3001e"];
                        // dia_inv_standart_3001e must be stored as Int32, like
                        // dia_inv_standart_3003 in the item section.
                        Rc.dia_inv_standart_3001e = (int)DataTable.Rows[i]["dia_inv_standart_3001e"];
                        Rc.comando_3001e = DataTable.Rows[i]["comando_3001e"].ToString().Trim();
                        Rc.creado_por_3001e = DataTable.Rows[i]["creado_por_3001e"].ToString().Trim();
                        Rc.fecha_cre_3001e = (DateTime)DataTable.Rows[i]["fecha_cre_3001e"];
                        Rc.modifi_por_3001e = DataTable.Rows[i]["modifi_por_3001e"].ToString().Trim();
                        // As with every table filtered on the range, fecha_mod here falls between
                        // the two formatted bounds.
                        Rc.fecha_mod_3001e = (DateTime)DataTable.Rows[i]["fecha_mod_3001e"];

                        // A reg3001e record is sent even when its items were skipped by the
                        // cleaning check in the first section.
                        EArticulo.Lreg3001e.Add(Rc);
                    }

                    // ---------------------------------------------------------------------------------------
                    //  reg3001f
                    // ---------------------------------------------------------------------------------------
                    MySQL = "select *  from reg3001f " +
                            " where compania_3001f = '" + sCompania + "'" +
                            " and  fecha_mod_3001f between '" + ii_Fecha_Ini.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture) + "' and '" + ii_Fecha_Fin.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture) + "'" +
                            " and  categoria_3001f in (select distinct categoria_3003 " + sFiltro + ") ";        //  Unico por Registro
                    // The query above selects reg3001f rows by matching categoria_3001f with the
                    // categoria_3003 values of the group's items, within the company and the
                    // range.
                    try { DataTable.Clear(); } catch (Exception) { }                                //  X no dar perdida de memoria
                    OleDbMiComando.CommandText = MySQL;                                             //  Colocar el MySQL
                    DataAdapter = new OleDbDataAdapter();                                           //  Ejecutar los Datos
                    DataAdapter.SelectCommand = OleDbMiComando;                                     //  Ejecutar los Datos
                    // The table now also carries the reg3001f columns; only those are read below.
                    DataAdapter.Fill(DataTable);                                                    //  Obtener el Dataset

                    // RowCount is reassigned here, so each later loop uses only its own query's
                    // count.
                    RowCount = DataTable.Rows.Count;                                                //  Contar Numero de Reg.
                    for (int i = 0; i < RowCount; i++)
                    {
                        // porciento_3001f and p_prim_ano_3001f are decimal casts, while
                        // propor_ano_3001f is read as text.
                        E_reg3001f Rc = new E_reg3001f();
                        Rc.compania_3001f = DataTable.Rows[i]["compania_3001f"].ToString().Trim();
                        Rc.categoria_3001f = DataTable.Rows[i]["categoria_3001f"].ToString().Trim();
                        Rc.descr_3001f = DataTable.Rows[i]["descr_3001f"].ToString().Trim();
                        Rc.grupo_3001f = DataTable.Rows[i]["grupo_3001f"].ToString().Trim();
                        Rc.statu_3001f = DataTable.Rows[i]["statu_3001f"].ToString().Trim();
                        // A NULL in porciento_3001f raises InvalidCastException and discards
                        // everything read so far.
                        Rc.porciento_3001f = (decimal)DataTable.Rows[i]["porciento_3001f"];
                        Rc.p_prim_ano_3001f = (decimal)DataTable.Rows[i]["p_prim_ano_3001f"];
                        Rc.propor_ano_3001f = DataTable.Rows[i]["propor_ano_3001f"].ToString().Trim();
                        Rc.creado_por_3001f = DataTable.Rows[i]["creado_por_3001f"].ToString().Trim();
                        Rc.fecha_cre_3001f = (DateTime)DataTable.Rows[i]["fecha_cre_3001f"];
                        Rc.modifi_por_3001f = DataTable.Rows[i]["modifi_por_3001f"].ToString().Trim();
                        Rc.fecha_mod_3001f = (DateTime)DataTable.Rows[i]["fecha_mod_3001f"];

                        // Each reg3001f record is appended after all its fields are set.
                        EArticulo.Lreg3001f.Add(Rc);
                    }

                    // ---------------------------------------------------------------------------------------
                    //  reg3001g
                    // ---------------------------------------------------------------------------------------
                    MySQL = "select *  from reg3001g aa " +
                            " where aa.compania_3001g = '" + sCompania + "'" +
                            " and  aa.fecha_mod_3001g between '" + ii_Fecha_Ini.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture) + "' and '" + ii_Fecha_Fin.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture) + "'" +
                            " and  aa.grupo_3001g in (select distinct grupo_3003 " + sFiltro + ") ";              //  Unico por Registro
                    // In this query the outer reg3001g carries alias aa, while sFiltro already
                    // uses bb for its own reg3001g. The aliases keep the two uses of the same
                    // table apart. Without them, the unqualified group columns would refer
                    // ambiguously to both copies.
                    try { DataTable.Clear(); } catch (Exception) { }                                //  X no dar perdida de memoria
                    OleDbMiComando.CommandText = MySQL;                                             //  Colocar el MySQL
                    DataAdapter = new OleDbDataAdapter();                                           //  Ejecutar los Datos
                    DataAdapter.SelectCommand = OleDbMiComando;                                     //  Ejecutar los Datos
                    // Since reg3001g takes part in sFiltro's join, the same table is both read
                    // here and used to choose the groups.
                    DataAdapter.Fill(DataTable);                                                    //  Obtener el Dataset

                    // Only groups used by at least one item of the group family, changed in the
                    // range, and belonging to the company are counted here.
                    RowCount = DataTable.Rows.Count;                                                //  Contar Numero de Reg.
                    for (int i = 0; i < RowCount; i++)
                    {
                        // ggrupo_3001g is read back as text; it should equal sGgrupo for every row
                        // because of the subquery join.
                        E_reg3001g Rc = new E_reg3001g();
                        Rc.compania_3001g = DataTable.Rows[i]["compania_3001g"].ToString().Trim();
                        Rc.grupo_3001g = DataTable.Rows[i]["grupo_3001g"].ToString().Trim();
                        Rc.descr_3001g = DataTable.Rows[i]["descr_3001g"].ToString().Trim();
                        Rc.ggrupo_3001g = DataTable.Rows[i]["ggrupo_3001g"].ToString().Trim();
                        Rc.statu_3001g = DataTable.Rows[i]["statu_3001g"].ToString().Trim();
                        Rc.creado_por_3001g = DataTable.Rows[i]["creado_por_3001g"].ToString().Trim();
                        Rc.fecha_cre_3001g = (DateTime)DataTable.Rows[i]["fecha_cre_3001g"];
                        Rc.modifi_por_3001g = DataTable.Rows[i]["modifi_por_3001g"].ToString().Trim();
                        // fecha_mod_3001g is the value the BETWEEN filter above tested.
                        Rc.fecha_mod_3001g = (DateTime)DataTable.Rows[i]["fecha_mod_3001g"];

                        // Lreg3001g feeds the "02" check below like the other lists filtered on
                        // the range.
                        EArticulo.Lreg3001g.Add(Rc);
                    }

                    // ---------------------------------------------------------------------------------------
                    //  reg3001h
                    // ---------------------------------------------------------------------------------------
                    MySQL = "select *  from reg3001h " +
                            " where compania_3001h = '" + sCompania + "'" +
                            " and  fecha_mod_3001h between '" + ii_Fecha_Ini.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture) + "' and '" + ii_Fecha_Fin.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture) + "'";     //  Unico por Registro
                    // The query above filters reg3001h on company and range only. It does not link
                    // to the items, so every changed row of the company is sent, whatever the
                    // group.
                    try { DataTable.Clear(); } catch (Exception) { }                                //  X no dar perdida de memoria
                    OleDbMiComando.CommandText = MySQL;                                             //  Colocar el MySQL
                    DataAdapter = new OleDbDataAdapter();                                           //  Ejecutar los Datos
                    DataAdapter.SelectCommand = OleDbMiComando;                                     //  Ejecutar los Datos
                    // Fill adds the reg3001h columns. Their names also end in their own suffix, so
                    // they do not collide with earlier columns.
                    DataAdapter.Fill(DataTable);                                                    //  Obtener el Dataset

                    // When no reg3001h row changed in the range, this count is 0 and the list
                    // stays empty.
                    RowCount = DataTable.Rows.Count;                                                //  Contar Numero de Reg.
                    for (int i = 0; i < RowCount; i++)
                    {
                        // impuesto_3001h is read as text here, while valor_3001h is the only
                        // decimal field of this record.
                        E_reg3001h Rc = new E_reg3001h();
                        Rc.compania_3001h = DataTable.Rows[i]["compania_3001h"].ToString().Trim();
                        Rc.impuesto_3001h = DataTable.Rows[i]["impuesto_3001h"].ToString().Trim();
                        Rc.descr_3001h = DataTable.Rows[i]["descr_3001h"].ToString().Trim();
                        Rc.grupo_3001h = DataTable.Rows[i]["grupo_3001h"].ToString().Trim();
                        Rc.moneda_3001h = DataTable.Rows[i]["moneda_3001h"].ToString().Trim();
                        Rc.statu_3001h = DataTable.Rows[i]["statu_3001h"].ToString().Trim();
                        Rc.ante_desp_3001h = DataTable.Rows[i]["ante_desp_3001h"].ToString().Trim();
                        Rc.valor_por_3001h = DataTable.Rows[i]["valor_por_3001h"].ToString().Trim();
                        // A NULL valor_3001h makes the unboxing throw, which ends the call with
                        // "01".
                        Rc.valor_3001h = (decimal)DataTable.Rows[i]["valor_3001h"];
                        Rc.creado_por_3001h = DataTable.Rows[i]["creado_por_3001h"].ToString().Trim();
                        Rc.fecha_cre_3001h = (DateTime)DataTable.Rows[i]["fecha_cre_3001h"];
                        Rc.modifi_por_3001h = DataTable.Rows[i]["modifi_por_3001h"].ToString().Trim();
                        Rc.fecha_mod_3001h = (DateTime)DataTable.Rows[i]["fecha_mod_3001h"];

                        // Rows in Lreg3001h are kept even when no item changed; a single such row
                        // is enough to avoid the "02" reply.
                        EArticulo.Lreg3001h.Add(Rc);
                    }

                    // ---------------------------------------------------------------------------------------
                    //  reg3003b
                    // ---------------------------------------------------------------------------------------
                    MySQL = "select *  from reg3003b " +
                            " where compania_3003b = '" + sCompania + "'" +
                            " and  articulo_3003b in (select distinct articulo_3003 " + sFiltro + ") ";              //  Unico por Registro
                    // The query above has no date condition. It sends the reg3003b rows of every
                    // item in the group on each call, changed in the range or not.
                    try { DataTable.Clear(); } catch (Exception) { }                                //  X no dar perdida de memoria
                    OleDbMiComando.CommandText = MySQL;                                             //  Colocar el MySQL
                    DataAdapter = new OleDbDataAdapter();                                           //  Ejecutar los Datos
                    DataAdapter.SelectCommand = OleDbMiComando;                                     //  Ejecutar los Datos
                    // These rows can be large, since each carries the foto_3003b bytes; all of
                    // them are held in memory until serialization.
                    DataAdapter.Fill(DataTable);                                                    //  Obtener el Dataset

                    // Every item of the group that has a reg3003b row contributes to this count,
                    // not only the changed items.
                    RowCount = DataTable.Rows.Count;                                                //  Contar Numero de Reg.
                    for (int i = 0; i < RowCount; i++)
                    {
                        // Only three fields are copied from each reg3003b row.
                        E_reg3003b Rc = new E_reg3003b();
                        Rc.compania_3003b = DataTable.Rows[i]["compania_3003b"].ToString().Trim();
                        Rc.articulo_3003b = DataTable.Rows[i]["articulo_3003b"].ToString().Trim();
                        // The cast needs a non-NULL binary value; a row with no photo (DBNull)
                        // throws InvalidCastException. Newtonsoft serializes a byte array as a
                        // Base64 string.
                        Rc.foto_3003b = (byte[])DataTable.Rows[i]["foto_3003b"];

                        // Lreg3003b does not take part in the "02" check below.
                        EArticulo.Lreg3003b.Add(Rc);
                    }

                    // ---------------------------------------------------------------------------------------
                    //  reg3005b
                    // ---------------------------------------------------------------------------------------
                    MySQL = "select *  from reg3005b " +
                            " where compania_3005b = '" + sCompania + "'" +
                            " and  fecha_mod_3005b between '" + ii_Fecha_Ini.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture) + "' and '" + ii_Fecha_Fin.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture) + "'" +
                            " and  exists ( select * from reg0188 " +
                            " where compania_0188 = compania_3005b" +
                            " and  almacen_0188 = almacen_3005b" +
                            " and  vendedor_0188 = '" + sVendedor + "')" +
                            " and  articulo_3005b in (select distinct articulo_3003 " + sFiltro + ") ";             //  Unico por Registro
                    // Besides company, range and items of the group, the query above keeps a
                    // reg3005b row only if reg0188 links its warehouse to sVendedor for the same
                    // company. The results therefore depend on the vendor in ii_EBase.
                    try { DataTable.Clear(); } catch (Exception) { }                                // X no dar perdida de memoria
                    OleDbMiComando.CommandText = MySQL;                                             // Colocar el MySQL
                    DataAdapter = new OleDbDataAdapter();                                           // Ejecutar los Datos
                    DataAdapter.SelectCommand = OleDbMiComando;                                     // Ejecutar los Datos
                    // The shared table gains the reg3005b columns; no other step uses the reg0188
                    // table.
                    DataAdapter.Fill(DataTable);                                                    // Obtener el Dataset
                                                                                                    // 
                    RowCount = DataTable.Rows.Count;                                                // Contar Numero de Reg.
                    for (int i = 0; i < RowCount; i++)
                    {
                        // The record mixes text, decimal and DateTime fields, each read with the
                        // same direct-cast rule.
                        E_reg3005b Rc = new E_reg3005b();
                        Rc.compania_3005b = DataTable.Rows[i]["compania_3005b"].ToString().Trim();
                        Rc.articulo_3005b = DataTable.Rows[i]["articulo_3005b"].ToString().Trim();
                        Rc.almacen_3005b = DataTable.Rows[i]["almacen_3005b"].ToString().Trim();
                        Rc.t_unidad_3005b = DataTable.Rows[i]["t_unidad_3005b"].ToString().Trim();
                        Rc.reorden_i_3005b = (decimal)DataTable.Rows[i]["reorden_i_3005b"];
                        Rc.reorden_f_3005b = (decimal)DataTable.Rows[i]["reorden_f_3005b"];
                        // fecha_ult_venta_3005b must hold a date; a NULL there fails the call,
                        // like any other DateTime cast.
                        Rc.fecha_ult_venta_3005b = (DateTime)DataTable.Rows[i]["fecha_ult_venta_3005b"];
                        Rc.creado_por_3005b = DataTable.Rows[i]["creado_por_3005b"].ToString().Trim();
                        Rc.fecha_cre_3005b = (DateTime)DataTable.Rows[i]["fecha_cre_3005b"];
                        Rc.modifi_por_3005b = DataTable.Rows[i]["modifi_por_3005b"].ToString().Trim();
                        Rc.fecha_mod_3005b = (DateTime)DataTable.Rows[i]["fecha_mod_3005b"];

                        // Lreg3005b counts toward the "02" check because its query is limited to
                        // the range.
                        EArticulo.Lreg3005b.Add(Rc);
                    }

                    // ---------------------------------------------------------------------------------------
                    //  reg3005c
                    // ---------------------------------------------------------------------------------------
                    MySQL="select *  from reg3005c" +
                            "  where compania_3005c = '" + sCompania + "'" +
                            " and  fecha_mod_3005c between '" + ii_Fecha_Ini.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture) + "' and '" + ii_Fecha_Fin.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture) + "'" +
                            " and  exists ( select * from reg0188 " +
                            " where compania_0188 = compania_3005c" +
                            " and  almacen_0188 = almacen_3005c" +
                            " and  vendedor_0188 = '" + sVendedor + "')" +
                            " and  articulo_3005c in (select distinct articulo_3003 " + sFiltro + ") "; ;              //  Unico por Registro
                    // The query above uses the same reg0188 vendor and warehouse condition as
                    // reg3005b, applied to reg3005c.
                    try { DataTable.Clear(); } catch (Exception) { }                                //  X no dar perdida de memoria
                    OleDbMiComando.CommandText = MySQL;                                             //  Colocar el MySQL
                    DataAdapter = new OleDbDataAdapter();                                           //  Ejecutar los Datos
                    DataAdapter.SelectCommand = OleDbMiComando;                                     //  Ejecutar los Datos
                    // The extra semicolon after the query string is an empty statement and has no
                    // effect on the SQL.
                    DataAdapter.Fill(DataTable);                                                    //  Obtener el Dataset

                    // The count covers only rows whose warehouse is linked to the vendor.
                    RowCount = DataTable.Rows.Count;                                                //  Contar Numero de Reg.
                    for (int i = 0; i < RowCount; i++)
                    {
                        // Both rotation fields are unboxed as int, so their columns must be Int32
                        // and not NULL.
                        E_reg3005c Rc = new E_reg3005c();
                        Rc.compania_3005c = DataTable.Rows[i]["compania_3005c"].ToString().Trim();
                        Rc.articulo_3005c = DataTable.Rows[i]["articulo_3005c"].ToString().Trim();
                        Rc.almacen_3005c = DataTable.Rows[i]["almacen_3005c"].ToString().Trim();
                        Rc.t_unidad_3005c = DataTable.Rows[i]["t_unidad_3005c"].ToString().Trim();
                        // A rotacion value stored as another numeric type throws here, even when
                        // it would fit in an int.
                        Rc.rotacion_i_3005c = (int)DataTable.Rows[i]["rotacion_i_3005c"];
                        Rc.rotacion_f_3005c = (int)DataTable.Rows[i]["rotacion_f_3005c"];
                        Rc.creado_por_3005c = DataTable.Rows[i]["creado_por_3005c"].ToString().Trim();
                        Rc.fecha_cre_3005c = (DateTime)DataTable.Rows[i]["fecha_cre_3005c"];
                        Rc.modifi_por_3005c = DataTable.Rows[i]["modifi_por_3005c"].ToString().Trim();
                        Rc.fecha_mod_3005c = (DateTime)DataTable.Rows[i]["fecha_mod_3005c"];

                        // Each reg3005c record is added after all ten of its fields are set.
                        EArticulo.Lreg3005c.Add(Rc);
                    }

                    // ---------------------------------------------------------------------------------------
                    //  reg3007
                    // ---------------------------------------------------------------------------------------
                    MySQL="select *  from reg3007" +
                            "  where compania_3007 = '" + sCompania + "'" +
                            " and  fecha_mod_3007 between '" + ii_Fecha_Ini.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture) + "' and '" + ii_Fecha_Fin.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture) + "'" +
                            " and  articulo_3007 in (select distinct articulo_3003 " + sFiltro + ") "; ;                         //  Unico por Registro
                    // The query above limits reg3007 to the company, the range and the articles of
                    // the group.
                    try { DataTable.Clear(); } catch (Exception) { }                                //  X no dar perdida de memoria
                    OleDbMiComando.CommandText = MySQL;                                             //  Colocar el MySQL
                    DataAdapter = new OleDbDataAdapter();                                           //  Ejecutar los Datos
                    DataAdapter.SelectCommand = OleDbMiComando;                                     //  Ejecutar los Datos
                    // Fill adds the reg3007 columns to the shared schema.
                    DataAdapter.Fill(DataTable);                                                    //  Obtener el Dataset

                    // Rows already in the table from reg3005c were removed by the Clear above, so
                    // they are not counted here.
                    RowCount = DataTable.Rows.Count;                                                //  Contar Numero de Reg.
                    for (int i = 0; i < RowCount; i++)
                    {
                        // All fields except the two dates are read as trimmed text.
                        E_reg3007 Rc = new E_reg3007();
                        Rc.compania_3007 = DataTable.Rows[i]["compania_3007"].ToString().Trim();
                        Rc.articulo_3007 = DataTable.Rows[i]["articulo_3007"].ToString().Trim();
                        Rc.empleado_3007 = DataTable.Rows[i]["empleado_3007"].ToString().Trim();
                        Rc.statu_3007 = DataTable.Rows[i]["statu_3007"].ToString().Trim();
                        Rc.descr_3007 = DataTable.Rows[i]["descr_3007"].ToString().Trim();
                        Rc.creado_por_3007 = DataTable.Rows[i]["creado_por_3007"].ToString().Trim();
                        // The two date casts are the only ones in this record that can throw.
                        Rc.fecha_cre_3007 = (DateTime)DataTable.Rows[i]["fecha_cre_3007"];
                        Rc.modifi_por_3007 = DataTable.Rows[i]["modifi_por_3007"].ToString().Trim();
                        Rc.fecha_mod_3007 = (DateTime)DataTable.Rows[i]["fecha_mod_3007"];

                        // Lreg3007 counts toward the "02" check.
                        EArticulo.Lreg3007.Add(Rc);
                    }

                    // ---------------------------------------------------------------------------------------
                    //  reg3007a
                    // ---------------------------------------------------------------------------------------
                    MySQL = "select *  from reg3007a" +
                            "  where compania_3007a = '" + sCompania + "'" +
                            "and  articulo_3007a in (select distinct articulo_3003 " + sFiltro + ") "; ;                        //  Unico por Registro
                    // This query has no date condition, so every reg3007a row of the group's
                    // articles is sent on each call. The string pieces join as "'and" with no
                    // space between the quote and the keyword.
                    try { DataTable.Clear(); } catch (Exception) { }                                //  X no dar perdida de memoria
                    OleDbMiComando.CommandText = MySQL;                                             //  Colocar el MySQL
                    DataAdapter = new OleDbDataAdapter();                                           //  Ejecutar los Datos
                    DataAdapter.SelectCommand = OleDbMiComando;                                     //  Ejecutar los Datos
                    // Fill adds the reg3007a columns.
                    DataAdapter.Fill(DataTable);                                                    //  Obtener el Dataset

                    // This count can be non-zero even when nothing changed in the range.
                    RowCount = DataTable.Rows.Count;                                                //  Contar Numero de Reg.
                    for (int i = 0; i < RowCount; i++)
                    {
                        // Only four fields are read; n_linea_3007a must be an Int32.
                        E_reg3007a Rc = new E_reg3007a();
                        Rc.compania_3007a = DataTable.Rows[i]["compania_3007a"].ToString().Trim();
                        Rc.articulo_3007a = DataTable.Rows[i]["articulo_3007a"].ToString().Trim();
                        // A NULL or non-Int32 line number throws InvalidCastException and the
                        // whole reply becomes "01".
                        Rc.n_linea_3007a = (int)DataTable.Rows[i]["n_linea_3007a"];
                        Rc.impuesto_3007a = DataTable.Rows[i]["impuesto_3007a"].ToString().Trim();
           
                        // Lreg3007a is left out of the "02" check, so its rows alone never prevent
                        // that reply.
                        EArticulo.Lreg3007a.Add(Rc);
                    }

                    // ---------------------------------------------------------------------------------------
                    //  reg3009
                    // ---------------------------------------------------------------------------------------
                    MySQL="select *  from reg3009" +
                            "  where compania_3009 = '" + sCompania + "'" +
                            " and  fecha_mod_3009 between '" + ii_Fecha_Ini.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture) + "' and '" + ii_Fecha_Fin.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture) + "'" +
                            " and  articulo_3009 in (select distinct articulo_3003 " + sFiltro + ") ";                           //  Unico por Registro
                    // The query above filters reg3009 on company, range and the articles of the
                    // group.
                    try { DataTable.Clear(); } catch (Exception) { }                                //  X no dar perdida de memoria
                    OleDbMiComando.CommandText = MySQL;                                             //  Colocar el MySQL
                    DataAdapter = new OleDbDataAdapter();                                           //  Ejecutar los Datos
                    DataAdapter.SelectCommand = OleDbMiComando;                                     //  Ejecutar los Datos
                    // The shared table now also holds the reg3009 column set.
                    DataAdapter.Fill(DataTable);                                                    //  Obtener el Dataset

                    // RowCount covers only the reg3009 rows changed in the range.
                    RowCount = DataTable.Rows.Count;                                                //  Contar Numero de Reg.
                    for (int i = 0; i < RowCount; i++)
                    {
                        // Apart from the two dates, each field is text, so NULL text becomes ""
                        // instead of failing.
                        E_reg3009 Rc = new E_reg3009();
                        Rc.compania_3009 = DataTable.Rows[i]["compania_3009"].ToString().Trim();
                        Rc.articulo_3009 = DataTable.Rows[i]["articulo_3009"].ToString().Trim();
                        Rc.empleado_3009 = DataTable.Rows[i]["empleado_3009"].ToString().Trim();
                        Rc.statu_3009 = DataTable.Rows[i]["statu_3009"].ToString().Trim();
                        Rc.descr_3009 = DataTable.Rows[i]["descr_3009"].ToString().Trim();
                        Rc.creado_por_3009 = DataTable.Rows[i]["creado_por_3009"].ToString().Trim();
                        Rc.fecha_cre_3009 = (DateTime)DataTable.Rows[i]["fecha_cre_3009"];
                        Rc.modifi_por_3009 = DataTable.Rows[i]["modifi_por_3009"].ToString().Trim();
                        // fecha_mod_3009 is the field the range filter tested.
                        Rc.fecha_mod_3009 = (DateTime)DataTable.Rows[i]["fecha_mod_3009"];

                        // Lreg3009 counts toward the "02" check.
                        EArticulo.Lreg3009.Add(Rc);
                    }

                    // ---------------------------------------------------------------------------------------
                    //  reg3009a
                    // ---------------------------------------------------------------------------------------
                    MySQL="select *  from reg3009a" +
                            "  where compania_3009a = '" + sCompania + "'" +
                            "and  articulo_3009a in (select distinct articulo_3003 " + sFiltro + ") "; ;                        //  Unico por Registro
                    // Like reg3007a, this query has no date condition and sends every reg3009a row
                    // of the group's articles on every call.
                    try { DataTable.Clear(); } catch (Exception) { }                                //  X no dar perdida de memoria
                    OleDbMiComando.CommandText = MySQL;                                             //  Colocar el MySQL
                    DataAdapter = new OleDbDataAdapter();                                           //  Ejecutar los Datos
                    DataAdapter.SelectCommand = OleDbMiComando;                                     //  Ejecutar los Datos
                    // Fill adds the reg3009a columns, the widest set among the related tables.
                    DataAdapter.Fill(DataTable);                                                    //  Obtener el Dataset

                    // This count does not depend on the date range.
                    RowCount = DataTable.Rows.Count;                                                //  Contar Numero de Reg.
                    for (int i = 0; i < RowCount; i++)
                    {
                        // Most fields here are decimals unboxed directly. A single NULL among the
                        // twenty-four decimal columns aborts the whole call.
                        E_reg3009a Rc = new E_reg3009a();
                        Rc.compania_3009a = DataTable.Rows[i]["compania_3009a"].ToString().Trim();
                        Rc.articulo_3009a = DataTable.Rows[i]["articulo_3009a"].ToString().Trim();
                        // n_linea_3009a must be an Int32, like the other line-number fields.
                        Rc.n_linea_3009a = (int)DataTable.Rows[i]["n_linea_3009a"];
                        Rc.t_unidad_3009a = DataTable.Rows[i]["t_unidad_3009a"].ToString().Trim();
                        Rc.cant_art_3009a = (decimal)DataTable.Rows[i]["cant_art_3009a"];
                        Rc.costo_c_3009a = (decimal)DataTable.Rows[i]["costo_c_3009a"];
                        Rc.costo_fob_3009a = (decimal)DataTable.Rows[i]["costo_fob_3009a"];
                        Rc.costo_cf_3009a = (decimal)DataTable.Rows[i]["costo_cf_3009a"];
                        Rc.costo_ot_3009a = (decimal)DataTable.Rows[i]["costo_ot_3009a"];
                        // The five price fields are copied as stored; no rounding or conversion is
                        // applied.
                        Rc.precio_1_3009a = (decimal)DataTable.Rows[i]["precio_1_3009a"];
                        Rc.precio_2_3009a = (decimal)DataTable.Rows[i]["precio_2_3009a"];
                        Rc.precio_3_3009a = (decimal)DataTable.Rows[i]["precio_3_3009a"];
                        Rc.precio_4_3009a = (decimal)DataTable.Rows[i]["precio_4_3009a"];
                        Rc.precio_5_3009a = (decimal)DataTable.Rows[i]["precio_5_3009a"];
                        Rc.por_comi_3009a = (decimal)DataTable.Rows[i]["por_comi_3009a"];
                        Rc.valor_comi_3009a = (decimal)DataTable.Rows[i]["valor_comi_3009a"];
                        Rc.peso_3009a = (decimal)DataTable.Rows[i]["peso_3009a"];
                        Rc.volumen_3009a = (decimal)DataTable.Rows[i]["volumen_3009a"];
                        Rc.opera_m_3009a = DataTable.Rows[i]["opera_m_3009a"].ToString().Trim();
                        Rc.opera_e_3009a = DataTable.Rows[i]["opera_e_3009a"].ToString().Trim();
                        Rc.opera_s_3009a = DataTable.Rows[i]["opera_s_3009a"].ToString().Trim();
                        Rc.statu_3009a = DataTable.Rows[i]["statu_3009a"].ToString().Trim();
                        Rc.tiene_rango_3009a = DataTable.Rows[i]["tiene_rango_3009a"].ToString().Trim();
                        Rc.por_punto_3009a = (decimal)DataTable.Rows[i]["por_punto_3009a"];
                        Rc.valor_punto_3009a = (decimal)DataTable.Rows[i]["valor_punto_3009a"];
                        Rc.largo_3009a = (decimal)DataTable.Rows[i]["largo_3009a"];
                        Rc.altura_3009a = (decimal)DataTable.Rows[i]["altura_3009a"];
                        Rc.ancho_3009a = (decimal)DataTable.Rows[i]["ancho_3009a"];
                        Rc.cargo_adi_1_3009a = (decimal)DataTable.Rows[i]["cargo_adi_1_3009a"];
                        Rc.cargo_adi_2_3009a = (decimal)DataTable.Rows[i]["cargo_adi_2_3009a"];
                        Rc.cargo_adi_3_3009a = (decimal)DataTable.Rows[i]["cargo_adi_3_3009a"];
                        // opera_b_3009a is the last text field; it is trimmed like the others.
                        Rc.opera_b_3009a = DataTable.Rows[i]["opera_b_3009a"].ToString().Trim();
          
                        // Lreg3009a is left out of the "02" check.
                        EArticulo.Lreg3009a.Add(Rc);
                    }

                    // ---------------------------------------------------------------------------------------
                    //  reg3009g
                    // ---------------------------------------------------------------------------------------
                    MySQL="select *  from reg3009g" +
                            "  where compania_3009g = '" + sCompania + "'" +
                            "and  fecha_mod_3009g between '" + ii_Fecha_Ini.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture) + "' and '" + ii_Fecha_Fin.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture) + "'" +
                            " and  articulo_3009g in (select distinct articulo_3003 " + sFiltro + ") ";                          //  Unico por Registro
                    // The query above filters reg3009g on company, range and the articles of the
                    // group. Its fecha_ini and fecha_fin columns are copied but play no part in
                    // the filter.
                    try { DataTable.Clear(); } catch (Exception) { }                                //  X no dar perdida de memoria
                    OleDbMiComando.CommandText = MySQL;                                             //  Colocar el MySQL
                    DataAdapter = new OleDbDataAdapter();                                           //  Ejecutar los Datos
                    DataAdapter.SelectCommand = OleDbMiComando;                                     //  Ejecutar los Datos
                    // Fill adds the reg3009g columns.
                    DataAdapter.Fill(DataTable);                                                    //  Obtener el Dataset

                    // RowCount covers only the reg3009g rows modified in the range.
                    RowCount = DataTable.Rows.Count;                                                //  Contar Numero de Reg.
                    for (int i = 0; i < RowCount; i++)
                    {
                        // The record mixes int, decimal, text and four DateTime fields; any NULL
                        // among the non-text fields throws.
                        E_reg3009g Rc = new E_reg3009g();
                        Rc.compania_3009g = DataTable.Rows[i]["compania_3009g"].ToString().Trim();
                        Rc.articulo_3009g = DataTable.Rows[i]["articulo_3009g"].ToString().Trim();
                        Rc.t_unidad_3009g = DataTable.Rows[i]["t_unidad_3009g"].ToString().Trim();
                        Rc.n_linea_3009g = (int)DataTable.Rows[i]["n_linea_3009g"];
                        Rc.cant_ini_3009g = (decimal)DataTable.Rows[i]["cant_ini_3009g"];
                        Rc.cant_fin_3009g = (decimal)DataTable.Rows[i]["cant_fin_3009g"];
                        Rc.tipo_cant_3009g = DataTable.Rows[i]["tipo_cant_3009g"].ToString().Trim();
                        Rc.descuento_3009g = (decimal)DataTable.Rows[i]["descuento_3009g"];
                        Rc.tipo_descu_3009g = DataTable.Rows[i]["tipo_descu_3009g"].ToString().Trim();
                        // fecha_ini_3009g and fecha_fin_3009g must both be non-NULL dates, or the
                        // call ends with "01".
                        Rc.fecha_ini_3009g = (DateTime)DataTable.Rows[i]["fecha_ini_3009g"];
                        Rc.fecha_fin_3009g = (DateTime)DataTable.Rows[i]["fecha_fin_3009g"];
                        Rc.tipos_cli_3009g = DataTable.Rows[i]["tipos_cli_3009g"].ToString().Trim();
                        Rc.zonas_3009g = DataTable.Rows[i]["zonas_3009g"].ToString().Trim();
                        Rc.status_3009g = DataTable.Rows[i]["status_3009g"].ToString().Trim();
                        Rc.creado_por_3009g = DataTable.Rows[i]["creado_por_3009g"].ToString().Trim();
                        Rc.fecha_cre_3009g = (DateTime)DataTable.Rows[i]["fecha_cre_3009g"];
                        Rc.modifi_por_3009g = DataTable.Rows[i]["modifi_por_3009g"].ToString().Trim();
                        Rc.fecha_mod_3009g = (DateTime)DataTable.Rows[i]["fecha_mod_3009g"];

                        // Lreg3009g counts toward the "02" check.
                        EArticulo.Lreg3009g.Add(Rc);
                    }

                    // ---------------------------------------------------------------------------------------
                    //  reg3009h
                    // ---------------------------------------------------------------------------------------
                    MySQL="select *  from reg3009h" +
                            "  where compania_3009h = '" + sCompania + "'" +
                            "and  fecha_mod_3009h between '" + ii_Fecha_Ini.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture) + "' and '" + ii_Fecha_Fin.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture) + "'" +
                            " and  categoria_3009h in (select distinct categoria_3003 " + sFiltro + ") ";                        //  Unico por Registro
                    // The query above links reg3009h to the items by categoria_3003 rather than by
                    // article, within the company and the range.
                    try { DataTable.Clear(); } catch (Exception) { }                                //  X no dar perdida de memoria
                    OleDbMiComando.CommandText = MySQL;                                             //  Colocar el MySQL
                    DataAdapter = new OleDbDataAdapter();                                           //  Ejecutar los Datos
                    DataAdapter.SelectCommand = OleDbMiComando;                                     //  Ejecutar los Datos
                    // Fill adds the reg3009h columns.
                    DataAdapter.Fill(DataTable);                                                    //  Obtener el Dataset

                    // The count covers rows of every category used by the group's items.
                    RowCount = DataTable.Rows.Count;                                                //  Contar Numero de Reg.
                    for (int i = 0; i < RowCount; i++)
                    {
                        // Field by field this matches the reg3009g record, except that the key is
                        // a category instead of an article.
                        E_reg3009h Rc = new E_reg3009h();
                        Rc.compania_3009h = DataTable.Rows[i]["compania_3009h"].ToString().Trim();
                        Rc.categoria_3009h = DataTable.Rows[i]["categoria_3009h"].ToString().Trim();
                        Rc.t_unidad_3009h = DataTable.Rows[i]["t_unidad_3009h"].ToString().Trim();
                        Rc.n_linea_3009h = (int)DataTable.Rows[i]["n_linea_3009h"];
                        Rc.cant_ini_3009h = (decimal)DataTable.Rows[i]["cant_ini_3009h"];
                        Rc.cant_fin_3009h = (decimal)DataTable.Rows[i]["cant_fin_3009h"];
                        Rc.tipo_cant_3009h = DataTable.Rows[i]["tipo_cant_3009h"].ToString().Trim();
                        Rc.descuento_3009h = (decimal)DataTable.Rows[i]["descuento_3009h"];
                        Rc.tipo_descu_3009h = DataTable.Rows[i]["tipo_descu_3009h"].ToString().Trim();
                        // Both date fields need real dates; a NULL in either one throws.
                        Rc.fecha_ini_3009h = (DateTime)DataTable.Rows[i]["fecha_ini_3009h"];
                        Rc.fecha_fin_3009h = (DateTime)DataTable.Rows[i]["fecha_fin_3009h"];
                        Rc.tipos_cli_3009h = DataTable.Rows[i]["tipos_cli_3009h"].ToString().Trim();
                        Rc.zonas_3009h = DataTable.Rows[i]["zonas_3009h"].ToString().Trim();
                        Rc.status_3009h = DataTable.Rows[i]["status_3009h"].ToString().Trim();
                        Rc.creado_por_3009h = DataTable.Rows[i]["creado_por_3009h"].ToString().Trim();
                        Rc.fecha_cre_3009h = (DateTime)DataTable.Rows[i]["fecha_cre_3009h"];
                        Rc.modifi_por_3009h = DataTable.Rows[i]["modifi_por_3009h"].ToString().Trim();
                        Rc.fecha_mod_3009h = (DateTime)DataTable.Rows[i]["fecha_mod_3009h"];

                        // Lreg3009h counts toward the "02" check.
                        EArticulo.Lreg3009h.Add(Rc);
                    }

                    // ---------------------------------------------------------------------------------------
                    //  reg3009i
                    // ---------------------------------------------------------------------------------------
                    MySQL="select *  from reg3009i" +
                            "  where compania_3009i = '" + sCompania + "'" +
                            "and  fecha_mod_3009i between '" + ii_Fecha_Ini.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture) + "' and '" + ii_Fecha_Fin.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture) + "'" +
                            " and  articulo_3009i in (select distinct articulo_3003 " + sFiltro + ") ";                          //  Unico por Registro
                    // The query above filters reg3009i by company, range and the articles of the
                    // group. Only articulo_3009i is tested; articulo_o_3009i is copied but not
                    // filtered.
                    try { DataTable.Clear(); } catch (Exception) { }                                //  X no dar perdida de memoria
                    OleDbMiComando.CommandText = MySQL;                                             //  Colocar el MySQL
                    DataAdapter = new OleDbDataAdapter();                                           //  Ejecutar los Datos
                    DataAdapter.SelectCommand = OleDbMiComando;                                     //  Ejecutar los Datos
                    // This is the last Fill on the shared table. The table is not cleared
                    // afterwards and is released only when it goes out of scope.
                    DataAdapter.Fill(DataTable);                                                    //  Obtener el Dataset

                    // RowCount covers only the reg3009i rows modified in the range.
                    RowCount = DataTable.Rows.Count;                                                //  Contar Numero de Reg.
                    for (int i = 0; i < RowCount; i++)
                    {
                        // articulo_o_3009i and t_unidad_o_3009i are plain text copies with no
                        // check against the item list.
                        E_reg3009i Rc = new E_reg3009i();
                        Rc.compania_3009i = DataTable.Rows[i]["compania_3009i"].ToString().Trim();
                        Rc.articulo_3009i = DataTable.Rows[i]["articulo_3009i"].ToString().Trim();
                        Rc.t_unidad_3009i = DataTable.Rows[i]["t_unidad_3009i"].ToString().Trim();
                        Rc.n_linea_3009i = (int)DataTable.Rows[i]["n_linea_3009i"];
                        Rc.cant_ini_3009i = (decimal)DataTable.Rows[i]["cant_ini_3009i"];
                        Rc.cant_fin_3009i = (decimal)DataTable.Rows[i]["cant_fin_3009i"];
                        Rc.articulo_o_3009i = DataTable.Rows[i]["articulo_o_3009i"].ToString().Trim();
                        Rc.t_unidad_o_3009i = DataTable.Rows[i]["t_unidad_o_3009i"].ToString().Trim();
                        Rc.tipo_cant_3009i = DataTable.Rows[i]["tipo_cant_3009i"].ToString().Trim();
                        Rc.descuento_3009i = (decimal)DataTable.Rows[i]["descuento_3009i"];
                        Rc.tipo_descu_3009i = DataTable.Rows[i]["tipo_descu_3009i"].ToString().Trim();
                        // The validity dates must be non-NULL, as in the other two reg3009 tables.
                        Rc.fecha_ini_3009i = (DateTime)DataTable.Rows[i]["fecha_ini_3009i"];
                        Rc.fecha_fin_3009i = (DateTime)DataTable.Rows[i]["fecha_fin_3009i"];
                        Rc.tipos_cli_3009i = DataTable.Rows[i]["tipos_cli_3009i"].ToString().Trim();
                        Rc.zonas_3009i = DataTable.Rows[i]["zonas_3009i"].ToString().Trim();
                        Rc.status_3009i = DataTable.Rows[i]["status_3009i"].ToString().Trim();
                        Rc.creado_por_3009i = DataTable.Rows[i]["creado_por_3009i"].ToString().Trim();
                        Rc.fecha_cre_3009i = (DateTime)DataTable.Rows[i]["fecha_cre_3009i"];
                        Rc.modifi_por_3009i = DataTable.Rows[i]["modifi_por_3009i"].ToString().Trim();
                        Rc.fecha_mod_3009i = (DateTime)DataTable.Rows[i]["fecha_mod_3009i"];

                        // Lreg3009i is the last list to be filled before the result is checked.
                        EArticulo.Lreg3009i.Add(Rc);
                    }

                    // Code "02" with empty lists is returned only when neither the items nor any
                    // related table filtered on the range changed; the lists read whatever their
                    // date do not count.
                    if (SinArticulo && EArticulo.Lreg3001b.Count + EArticulo.Lreg3001d.Count + EArticulo.Lreg3001e.Count +
                        EArticulo.Lreg3001f.Count + EArticulo.Lreg3001g.Count + EArticulo.Lreg3001h.Count + EArticulo.Lreg3005b.Count +
                        EArticulo.Lreg3005c.Count + EArticulo.Lreg3007.Count + EArticulo.Lreg3009.Count + EArticulo.Lreg3009g.Count +
                        EArticulo.Lreg3009h.Count + EArticulo.Lreg3009i.Count == 0)
                    {
                        // Example: when no item changed but one reg3001h row did, the sum is 1,
                        // this branch is skipped, and the reply is "00" with an empty Lreg3003 and
                        // one reg3001h record.
                        EArticuloVacio.ERespuesta = Pasa_Respuesta_P("02", "No Tiene Articulo Modificado");
                        // Every response is the JSON wrapped as "@" + json + "%". Callers depend
                        // on these delimiters, so the empty, success and error paths all add them
                        // in the same way.
                        ss = "@" + JsonConvert.SerializeObject(EArticuloVacio) + "%";
                        // Returning here leaves the using block, which disposes the connection.
                        return ss;
                    }
                    // "00" is set on EArticulo only once every query has finished without an
                    // exception.
                    EArticulo.ERespuesta = Pasa_Respuesta_P("00", "OK");
                    // Everything read, including the photo bytes and the lists outside the "02"
                    // check, is serialized into one string.
                    ss = "@" + JsonConvert.SerializeObject(EArticulo) + "%";
                    // The connection is disposed as this return leaves the using block.
                    return ss;

                }       // Fin de usings
            }
            catch (System.Exception ex)
            {
                // Any failure after the try opens, including a cast on a NULL column, a missing
                // column or a database error, ends here. The method returns code "01" with the
                // exception text and the empty EArticuloVacio object, so everything already read into
                // EArticulo is discarded.
                EArticuloVacio.ERespuesta = Pasa_Respuesta_P("01", ex.Message);
                // The exception message is carried inside ERespuesta of the empty object, wrapped
                // with the same "@" and "%" delimiters as the other replies.
                ss = "@" + JsonConvert.SerializeObject(EArticuloVacio) + "%";
                // Returning here ends the call with the "01" reply instead of letting the
                // exception propagate.
                return ss;
            }
        }

        #endregion  // Fin Region Clase Lee
    }
}
