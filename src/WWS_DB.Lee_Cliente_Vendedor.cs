/*
 * Gathers, for one company and salesperson, the customers changed within a date range together
 * with their related lookup and detail rows, and returns everything as one JSON string.
 * Lee_Cliente_Vendedor builds a single customer filter, runs it first, then reuses it as a
 * subquery in eight further queries on one open connection, copying each result set into a list of
 * an E_Clientes object. Pasa_Parametros_Vendedor is called before every query because OleDb binds
 * values by position, and it rebinds them in the exact order the filter's placeholders appear. The
 * MySQL text, the command and the DataTable are shared and overwritten at each step, so the
 * queries must run strictly one after another.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Data;
using System.Data.OleDb;
using System.Globalization;





namespace WSV001
{
    public partial class WWS_DB
    {
        /// <summary>
        /// Returns "@" + JSON + "%" on every path. The JSON is an E_Clientes whose ERespuesta
        /// carries "00" with all collected lists, "02" with empty lists when no customer matched,
        /// or "01" with empty lists and the exception message when any step threw. Customers match
        /// when they belong to ii_EBase.compania, were modified between ii_Fecha_Ini and
        /// ii_Fecha_Fin, and either have ii_EBase.vendedor as their own salesperson or are listed
        /// for that salesperson in reg2005ze.
        /// </summary>
        public string Lee_Cliente_Vendedor(E_Base ii_EBase, string ii_Entrada, DateTime ii_Fecha_Ini, DateTime ii_Fecha_Fin)
        {


            string VStr = "";

            // One table is refilled by all nine queries. Rows are cleared between queries, and
            // values are always read by column name.
            DataTable Table_Query = new DataTable("DT01");

            // The connection string comes from a member of the class. The connection is opened
            // inside the try and closed in the finally, so every exit path closes it.
            OleDbConnection conexion = new OleDbConnection(MyConnectionString);

            // Holds the successful result. All nine lists are created up front so that an empty
            // result serializes as an empty JSON array, not as null.
            E_Clientes K_E_Clientes = new E_Clientes();

            K_E_Clientes.EBase = new E_Base();
            K_E_Clientes.ERespuesta = new E_Respuesta();

            K_E_Clientes.Lreg2005 = new System.Collections.Generic.List<E_reg2005>();
            K_E_Clientes.Lreg2002a = new System.Collections.Generic.List<E_reg2002a>();
            K_E_Clientes.Lreg2002b = new System.Collections.Generic.List<E_reg2002b>();
            K_E_Clientes.Lreg2002c = new System.Collections.Generic.List<E_reg2002c>();
            K_E_Clientes.Lreg2002d = new System.Collections.Generic.List<E_reg2002d>();
            K_E_Clientes.Lreg2002f = new System.Collections.Generic.List<E_reg2002f>();
            K_E_Clientes.Lreg2005p = new System.Collections.Generic.List<E_reg2005p>();
            K_E_Clientes.Lreg2005zc = new System.Collections.Generic.List<E_reg2005zc>();
            K_E_Clientes.Lreg2005zea = new System.Collections.Generic.List<E_reg2005zea>();


            // A second, untouched instance used only for the "02" and "01" replies. Rows already
            // copied into K_E_Clientes are therefore never sent when a later step fails, and the
            // reply keeps the same shape with every list empty.
            E_Clientes K2_E_Clientes = new E_Clientes();

            K2_E_Clientes.EBase = new E_Base();
            K2_E_Clientes.ERespuesta = new E_Respuesta();

            K2_E_Clientes.Lreg2005 = new System.Collections.Generic.List<E_reg2005>();
            K2_E_Clientes.Lreg2002a = new System.Collections.Generic.List<E_reg2002a>();
            K2_E_Clientes.Lreg2002b = new System.Collections.Generic.List<E_reg2002b>();
            K2_E_Clientes.Lreg2002c = new System.Collections.Generic.List<E_reg2002c>();
            K2_E_Clientes.Lreg2002d = new System.Collections.Generic.List<E_reg2002d>();
            K2_E_Clientes.Lreg2002f = new System.Collections.Generic.List<E_reg2002f>();
            K2_E_Clientes.Lreg2005p = new System.Collections.Generic.List<E_reg2005p>();
            K2_E_Clientes.Lreg2005zc = new System.Collections.Generic.List<E_reg2005zc>();
            K2_E_Clientes.Lreg2005zea = new System.Collections.Generic.List<E_reg2005zea>();

            string Lista = ii_Entrada.ToString().Trim();

            string VRetorno = "";
            // Shared customer filter, used once as the main query and again as a subquery in every
            // query that follows. It has four "?" placeholders, in the order company, salesperson,
            // company, salesperson, which must match Pasa_Parametros_Vendedor. The dates are
            // written into the text rather than bound. With InvariantCulture the "/" and ":" in
            // the format stay a literal slash and colon whatever the server culture, and HH gives
            // a 24-hour clock, so 9:05:07 PM is written as "21:05:07". BETWEEN includes both ends.
            string Resto_Q = " from reg2005 " +

                             " where compania_2005 = ? and " +
                             " (vendedor_2005 = ? or " +
                             " cliente_2005 in (select cliente_2005ze " +
                             " from reg2005ze " +
                             " where compania_2005 = ? and " +
                             " vendedor_2005ze = ? )) and " +
                             " fecha_mod_2005 between '" + ii_Fecha_Ini.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture) + "' and '" + ii_Fecha_Fin.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture) + "'";

            try
            {

                // Open is inside the try, so a failed connection also produces the "01" reply.
                conexion.Open();
                // MySQL is not declared in this method, so it is a member of WWS_DB and is
                // overwritten by each query below. Ordering by cliente_2005 fixes the order of
                // Lreg2005 in the JSON.
                MySQL = "select * " + Resto_Q + " order by cliente_2005 ";

                // This single command is reused for all nine queries. Only its text and its
                // parameters change between them.
                OleDbCommand cmd = conexion.CreateCommand();
                cmd.CommandText = MySQL;
                // false binds exactly four values, one for each placeholder in Resto_Q.
                Pasa_Parametros_Vendedor(cmd, ii_EBase, false);

                OleDbDataAdapter adapter = new OleDbDataAdapter();
                adapter.SelectCommand = cmd;

                // On this first fill the adapter creates the reg2005 columns in the empty table.
                // Later fills add their own columns alongside them.
                adapter.Fill(Table_Query);
                Int64 VReg = Table_Query.Rows.Count;

                // With no matching customer there is nothing to relate lookups to, so the eight
                // later queries are skipped and the reply carries "02".
                if (VReg <= 0)
                {
                    K2_E_Clientes.ERespuesta = Pasa_Respuesta_P("02", "No Tiene Cliente Modificado");
                    VStr = "@" + Newtonsoft.Json.JsonConvert.SerializeObject(K2_E_Clientes) + "%";
                    // Returning here still runs the finally block, so the connection is closed
                    // after the reply string is built.
                    return VStr;
                }

                // Copies each DataRow into a typed record. Text columns go through
                // ToString().Trim(): a DBNull becomes "", and surrounding padding spaces are
                // removed.
                for (int Rec = 0; Rec < VReg; Rec++)
                {
                    E_reg2005 R2005 = new E_reg2005();
                    R2005.compania_2005 = Table_Query.Rows[Rec]["compania_2005"].ToString().Trim();
                    R2005.cliente_2005 = Table_Query.Rows[Rec]["cliente_2005"].ToString().Trim();
                    R2005.nombre_2005 = Table_Query.Rows[Rec]["nombre_2005"].ToString().Trim();
                    R2005.razon_social_2005 = Table_Query.Rows[Rec]["razon_social_2005"].ToString().Trim();
                    R2005.encargado_2005 = Table_Query.Rows[Rec]["encargado_2005"].ToString().Trim();
                    R2005.direc_2005 = Table_Query.Rows[Rec]["direc_2005"].ToString().Trim();
                    R2005.tipo_2005 = Table_Query.Rows[Rec]["tipo_2005"].ToString().Trim();
                    R2005.categoria_2005 = Table_Query.Rows[Rec]["categoria_2005"].ToString().Trim();
                    R2005.grupo_2005 = Table_Query.Rows[Rec]["grupo_2005"].ToString().Trim();
                    R2005.pais_2005 = Table_Query.Rows[Rec]["pais_2005"].ToString().Trim();
                    R2005.provincia_2005 = Table_Query.Rows[Rec]["provincia_2005"].ToString().Trim();
                    R2005.municipio_2005 = Table_Query.Rows[Rec]["municipio_2005"].ToString().Trim();
                    R2005.seccion_2005 = Table_Query.Rows[Rec]["seccion_2005"].ToString().Trim();
                    R2005.paraje_2005 = Table_Query.Rows[Rec]["paraje_2005"].ToString().Trim();
                    R2005.zona_2005 = Table_Query.Rows[Rec]["zona_2005"].ToString().Trim();
                    R2005.ruta_2005 = Table_Query.Rows[Rec]["ruta_2005"].ToString().Trim();
                    R2005.vendedor_2005 = Table_Query.Rows[Rec]["vendedor_2005"].ToString().Trim();
                    R2005.autorizo_2005 = Table_Query.Rows[Rec]["autorizo_2005"].ToString().Trim();
                    R2005.investigo_2005 = Table_Query.Rows[Rec]["investigo_2005"].ToString().Trim();
                    // The direct casts require the column to arrive as exactly that boxed type. A
                    // DBNull or a different numeric type throws InvalidCastException, and that
                    // ends the whole call in the "01" reply.
                    R2005.fecha_2005 = (DateTime)Table_Query.Rows[Rec]["fecha_2005"];
                    R2005.fecha_sal_2005 = (DateTime)Table_Query.Rows[Rec]["fecha_sal_2005"];
                    R2005.solicitud_2005 = Table_Query.Rows[Rec]["solicitud_2005"].ToString().Trim();
                    R2005.cedula_2005 = Table_Query.Rows[Rec]["cedula_2005"].ToString().Trim();
                    R2005.pasaporte_2005 = Table_Query.Rows[Rec]["pasaporte_2005"].ToString().Trim();
                    R2005.rnc_2005 = Table_Query.Rows[Rec]["rnc_2005"].ToString().Trim();
                    R2005.telefono_2005 = Table_Query.Rows[Rec]["telefono_2005"].ToString().Trim();
                    // Money-like columns are cast straight to decimal. Any other boxed type, such
                    // as double, throws instead of converting.
                    R2005.lim_cre_2005 = (decimal)Table_Query.Rows[Rec]["lim_cre_2005"];
                    R2005.descuento_2005 = (decimal)Table_Query.Rows[Rec]["descuento_2005"];
                    // The int casts need an Int32 value. A column delivered as Int16 or Int64
                    // would throw here.
                    R2005.dia_entrega_2005 = (int)Table_Query.Rows[Rec]["dia_entrega_2005"];
                    R2005.dia_vence_fac_2005 = (int)Table_Query.Rows[Rec]["dia_vence_fac_2005"];
                    R2005.fecha_naci_2005 = (DateTime)Table_Query.Rows[Rec]["fecha_naci_2005"];
                    R2005.esta_civil_2005 = Table_Query.Rows[Rec]["esta_civil_2005"].ToString().Trim();
                    R2005.sexo_2005 = Table_Query.Rows[Rec]["sexo_2005"].ToString().Trim();
                    R2005.statu_2005 = Table_Query.Rows[Rec]["statu_2005"].ToString().Trim();
                    R2005.if_nomina_2005 = Table_Query.Rows[Rec]["if_nomina_2005"].ToString().Trim();
                    R2005.aplica_impuesto_2005 = Table_Query.Rows[Rec]["aplica_impuesto_2005"].ToString().Trim();
                    R2005.precio_default_2005 = Table_Query.Rows[Rec]["precio_default_2005"].ToString().Trim();
                    R2005.fax_2005 = Table_Query.Rows[Rec]["fax_2005"].ToString().Trim();
                    R2005.email_2005 = Table_Query.Rows[Rec]["email_2005"].ToString().Trim();
                    R2005.comentario_2005 = Table_Query.Rows[Rec]["comentario_2005"].ToString().Trim();
                    R2005.semana_2005 = Table_Query.Rows[Rec]["semana_2005"].ToString().Trim();
                    R2005.dia_visita_2005 = Table_Query.Rows[Rec]["dia_visita_2005"].ToString().Trim();
                    R2005.orden_visita_2005 = Table_Query.Rows[Rec]["orden_visita_2005"].ToString().Trim();
                    R2005.latitud_2005 = Table_Query.Rows[Rec]["latitud_2005"].ToString().Trim();
                    R2005.longitud_2005 = Table_Query.Rows[Rec]["longitud_2005"].ToString().Trim();
                    R2005.altitud_2005 = Table_Query.Rows[Rec]["altitud_2005"].ToString().Trim();
                    R2005.no_apli_autori_2005 = Table_Query.Rows[Rec]["no_apli_autori_2005"].ToString().Trim();
                    R2005.clasifica_2005 = Table_Query.Rows[Rec]["clasifica_2005"].ToString().Trim();
                    R2005.creado_por_2005 = Table_Query.Rows[Rec]["creado_por_2005"].ToString().Trim();
                    R2005.fecha_cre_2005 = (DateTime)Table_Query.Rows[Rec]["fecha_cre_2005"];
                    R2005.modifi_por_2005 = Table_Query.Rows[Rec]["modifi_por_2005"].ToString().Trim();
                    R2005.fecha_mod_2005 = (DateTime)Table_Query.Rows[Rec]["fecha_mod_2005"];

                    // Only the main customer rows go into Lreg2005. The related data below goes
                    // into its own lists.
                    K_E_Clientes.Lreg2005.Add(R2005);
                }

                // Zone rows modified within the range whose zona appears among the matched
                // customers' zones. Because the subquery repeats Resto_Q, a zone used only by
                // customers that were not themselves modified within the range is left out. This
                // text has five placeholders: the outer company, then the four of Resto_Q.
                MySQL = "select * " +
                        " from reg2002a " +
                        " where compania_2002a = ? and " +
                        " fecha_mod_2002a between '" + ii_Fecha_Ini.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture) + "' and '" + ii_Fecha_Fin.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture) + "' and " +
                        " zona_2002a in (select distinct zona_2005 " + Resto_Q + ")";

                try
                {
                    // Clear removes the previous rows but keeps the columns from earlier fills.
                    // Since every table's column names carry their own suffix, the names never
                    // collide, and stale columns are simply ignored.
                    Table_Query.Clear();
                }
                catch (Exception e1)
                {
                }
                // The earlier text is replaced, and the parameters are rebuilt on the next line,
                // before the command runs again.
                cmd.CommandText = MySQL;
                // true adds a leading company value, giving five in total. For this query they
                // bind as compania_2002a, compania_2005, vendedor_2005, the reg2005ze company, and
                // vendedor_2005ze.
                Pasa_Parametros_Vendedor(cmd, ii_EBase, true);
                // A new adapter is created for each query, always wrapping the same command.
                adapter = new OleDbDataAdapter();
                adapter.SelectCommand = cmd;
                // Fill adds the reg2002a columns to the table, next to the columns still there
                // from reg2005.
                adapter.Fill(Table_Query);
                VReg = Table_Query.Rows.Count;

                // No early exit here: zero zone rows just leaves Lreg2002a empty, and the call
                // still ends in "00".
                for (int Rec = 0; Rec < VReg; Rec++)
                {
                    E_reg2002a R2002a = new E_reg2002a();
                    R2002a.compania_2002a = Table_Query.Rows[Rec]["compania_2002a"].ToString().Trim();
                    R2002a.zona_2002a = Table_Query.Rows[Rec]["zona_2002a"].ToString().Trim();
                    R2002a.descr_2002a = Table_Query.Rows[Rec]["descr_2002a"].ToString().Trim();
                    R2002a.statu_2002a = Table_Query.Rows[Rec]["statu_2002a"].ToString().Trim();
                    R2002a.apli_comi_2002a = Table_Query.Rows[Rec]["apli_comi_2002a"].ToString().Trim();
                    R2002a.apli_punto_2002a = Table_Query.Rows[Rec]["apli_punto_2002a"].ToString().Trim();
                    R2002a.creado_por_2002a = Table_Query.Rows[Rec]["creado_por_2002a"].ToString().Trim();
                    R2002a.fecha_cre_2002a = (DateTime)Table_Query.Rows[Rec]["fecha_cre_2002a"];
                    R2002a.modifi_por_2002a = Table_Query.Rows[Rec]["modifi_por_2002a"].ToString().Trim();
                    R2002a.fecha_mod_2002a = (DateTime)Table_Query.Rows[Rec]["fecha_mod_2002a"];


                    K_E_Clientes.Lreg2002a.Add(R2002a);
                }

                // Same pattern, keyed on tipo_2005: type rows modified within the range that
                // belong to the matched customers.
                MySQL = "select * " +
                        " from reg2002b " +
                        " where compania_2002b = ? and " +
                        " fecha_mod_2002b between '" + ii_Fecha_Ini.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture) + "' and '" + ii_Fecha_Fin.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture) + "' and " +
                        " tipo_2002b in (select distinct tipo_2005 " + Resto_Q + ")";

                try
                {
                    Table_Query.Clear();
                }
                catch (Exception e2)
                {
                }
                // Reuses the five-value binding. Without the Parameters.Clear inside the helper,
                // the values from the previous query would pile up ahead of the new ones.
                cmd.CommandText = MySQL;
                Pasa_Parametros_Vendedor(cmd, ii_EBase, true);
                adapter = new OleDbDataAdapter();
                adapter.SelectCommand = cmd;
                adapter.Fill(Table_Query);
                VReg = Table_Query.Rows.Count;

                for (int Rec = 0; Rec < VReg; Rec++)
                {
                    E_reg2002b R2002b = new E_reg2002b();
                    R2002b.compania_2002b = Table_Query.Rows[Rec]["compania_2002b"].ToString().Trim();
                    R2002b.tipo_2002b = Table_Query.Rows[Rec]["tipo_2002b"].ToString().Trim();
                    R2002b.descr_2002b = Table_Query.Rows[Rec]["descr_2002b"].ToString().Trim();
                    R2002b.inte_exte_2002b = Table_Query.Rows[Rec]["inte_exte_2002b"].ToString().Trim();
                    R2002b.statu_2002b = Table_Query.Rows[Rec]["statu_2002b"].ToString().Trim();
                    // valor and valor_proye must both be non-null decimals, or the cast throws.
                    R2002b.valor_2002b = (decimal)Table_Query.Rows[Rec]["valor_2002b"];
                    R2002b.valor_proye_2002b = (decimal)Table_Query.Rows[Rec]["valor_proye_2002b"];
                    R2002b.apli_comi_2002b = Table_Query.Rows[Rec]["apli_comi_2002b"].ToString().Trim();
                    R2002b.apli_punto_2002b = Table_Query.Rows[Rec]["apli_punto_2002b"].ToString().Trim();
                    R2002b.creado_por_2002b = Table_Query.Rows[Rec]["creado_por_2002b"].ToString().Trim();
                    R2002b.fecha_cre_2002b = (DateTime)Table_Query.Rows[Rec]["fecha_cre_2002b"];
                    R2002b.modifi_por_2002b = Table_Query.Rows[Rec]["modifi_por_2002b"].ToString().Trim();
                    R2002b.fecha_mod_2002b = (DateTime)Table_Query.Rows[Rec]["fecha_mod_2002b"];


                    K_E_Clientes.Lreg2002b.Add(R2002b);
                }

                // Category rows modified within the range, keyed on the matched customers'
                // categoria_2005.
                MySQL = "select * " +
                        " from reg2002c " +
                        " where compania_2002c = ? and " +
                        " fecha_mod_2002c between '" + ii_Fecha_Ini.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture) + "' and '" + ii_Fecha_Fin.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture) + "' and " +
                        " categoria_2002c in (select distinct categoria_2005 " + Resto_Q + ")";

                try
                {
                    Table_Query.Clear();
                }
                catch (Exception e3)
                {
                }
                // As in every lookup query, the outer company is bound first, then the four
                // Resto_Q values.
                cmd.CommandText = MySQL;
                Pasa_Parametros_Vendedor(cmd, ii_EBase, true);
                adapter = new OleDbDataAdapter();
                adapter.SelectCommand = cmd;
                adapter.Fill(Table_Query);
                VReg = Table_Query.Rows.Count;

                for (int Rec = 0; Rec < VReg; Rec++)
                {
                    E_reg2002c R2002c = new E_reg2002c();
                    R2002c.compania_2002c = Table_Query.Rows[Rec]["compania_2002c"].ToString().Trim();
                    R2002c.categoria_2002c = Table_Query.Rows[Rec]["categoria_2002c"].ToString().Trim();
                    R2002c.descr_2002c = Table_Query.Rows[Rec]["descr_2002c"].ToString().Trim();
                    R2002c.statu_2002c = Table_Query.Rows[Rec]["statu_2002c"].ToString().Trim();
                    R2002c.valor_2002c = (decimal)Table_Query.Rows[Rec]["valor_2002c"];
                    R2002c.valor_proye_2002c = (decimal)Table_Query.Rows[Rec]["valor_proye_2002c"];
                    R2002c.grupo_2002c = Table_Query.Rows[Rec]["grupo_2002c"].ToString().Trim();
                    R2002c.creado_por_2002c = Table_Query.Rows[Rec]["creado_por_2002c"].ToString().Trim();
                    R2002c.fecha_cre_2002c = (DateTime)Table_Query.Rows[Rec]["fecha_cre_2002c"];
                    R2002c.modifi_por_2002c = Table_Query.Rows[Rec]["modifi_por_2002c"].ToString().Trim();
                    R2002c.fecha_mod_2002c = (DateTime)Table_Query.Rows[Rec]["fecha_mod_2002c"];

                    K_E_Clientes.Lreg2002c.Add(R2002c);
                }

                // Group rows modified within the range, keyed on the matched customers'
                // grupo_2005.
                MySQL = "select * " +
                        " from reg2002d " +
                        " where compania_2002d = ? and " +
                        " fecha_mod_2002d between '" + ii_Fecha_Ini.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture) + "' and '" + ii_Fecha_Fin.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture) + "' and " +
                        " grupo_2002d in (select distinct grupo_2005 " + Resto_Q + ")";

                try
                {
                    Table_Query.Clear();
                }
                catch (Exception e4)
                {
                }
                cmd.CommandText = MySQL;
                // Five values in total, matching the five "?" in this text.
                Pasa_Parametros_Vendedor(cmd, ii_EBase, true);
                adapter = new OleDbDataAdapter();
                adapter.SelectCommand = cmd;
                adapter.Fill(Table_Query);
                VReg = Table_Query.Rows.Count;

                for (int Rec = 0; Rec < VReg; Rec++)
                {
                    E_reg2002d R2002d = new E_reg2002d();
                    R2002d.compania_2002d = Table_Query.Rows[Rec]["compania_2002d"].ToString().Trim();
                    R2002d.grupo_2002d = Table_Query.Rows[Rec]["grupo_2002d"].ToString().Trim();
                    R2002d.descr_2002d = Table_Query.Rows[Rec]["descr_2002d"].ToString().Trim();
                    R2002d.statu_2002d = Table_Query.Rows[Rec]["statu_2002d"].ToString().Trim();
                    R2002d.valor_2002d = (decimal)Table_Query.Rows[Rec]["valor_2002d"];
                    R2002d.valor_proye_2002d = (decimal)Table_Query.Rows[Rec]["valor_proye_2002d"];
                    R2002d.creado_por_2002d = Table_Query.Rows[Rec]["creado_por_2002d"].ToString().Trim();
                    R2002d.fecha_cre_2002d = (DateTime)Table_Query.Rows[Rec]["fecha_cre_2002d"];
                    R2002d.modifi_por_2002d = Table_Query.Rows[Rec]["modifi_por_2002d"].ToString().Trim();
                    R2002d.fecha_mod_2002d = (DateTime)Table_Query.Rows[Rec]["fecha_mod_2002d"];

                    K_E_Clientes.Lreg2002d.Add(R2002d);
                }

                // Classification rows modified within the range, keyed on the matched customers'
                // clasifica_2005.
                MySQL = "select * " +
                        " from reg2002f " +
                        " where compania_2002f = ? and " +
                        " fecha_mod_2002f between '" + ii_Fecha_Ini.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture) + "' and '" + ii_Fecha_Fin.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture) + "' and " +
                        " clasifica_2002f in (select distinct clasifica_2005 " + Resto_Q + ")";

                try
                {
                    Table_Query.Clear();
                }
                catch (Exception e5)
                {
                }
                cmd.CommandText = MySQL;
                // The same five-value order applies here too.
                Pasa_Parametros_Vendedor(cmd, ii_EBase, true);
                adapter = new OleDbDataAdapter();
                adapter.SelectCommand = cmd;
                adapter.Fill(Table_Query);
                VReg = Table_Query.Rows.Count;

                for (int Rec = 0; Rec < VReg; Rec++)
                {
                    E_reg2002f R2002f = new E_reg2002f();
                    R2002f.compania_2002f = Table_Query.Rows[Rec]["compania_2002f"].ToString().Trim();
                    R2002f.clasifica_2002f = Table_Query.Rows[Rec]["clasifica_2002f"].ToString().Trim();
                    R2002f.descr_2002f = Table_Query.Rows[Rec]["descr_2002f"].ToString().Trim();
                    R2002f.statu_2002f = Table_Query.Rows[Rec]["statu_2002f"].ToString().Trim();
                    R2002f.creado_por_2002f = Table_Query.Rows[Rec]["creado_por_2002f"].ToString().Trim();
                    R2002f.fecha_cre_2002f = (DateTime)Table_Query.Rows[Rec]["fecha_cre_2002f"];
                    R2002f.modifi_por_2002f = Table_Query.Rows[Rec]["modifi_por_2002f"].ToString().Trim();
                    R2002f.fecha_mod_2002f = (DateTime)Table_Query.Rows[Rec]["fecha_mod_2002f"];

                    K_E_Clientes.Lreg2002f.Add(R2002f);
                }

                // reg2005p rows of the matched customers that were themselves modified within
                // the range.
                MySQL = "select * " +
                        " from reg2005p " +
                        " where compania_2005p = ? and " +
                        " fecha_mod_2005p between '" + ii_Fecha_Ini.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture) + "' and '" + ii_Fecha_Fin.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture) + "' and " +
                        " cliente_2005p in (select distinct cliente_2005 " + Resto_Q + ")";

                try
                {
                    // Clears the rows before the detail tables are read into the same DataTable.
                    Table_Query.Clear();
                }
                catch (Exception e6)
                {
                }
                cmd.CommandText = MySQL;
                // Five values in total: the reg2005p company, then the four used by the customer
                // subquery.
                Pasa_Parametros_Vendedor(cmd, ii_EBase, true);
                adapter = new OleDbDataAdapter();
                adapter.SelectCommand = cmd;
                adapter.Fill(Table_Query);
                VReg = Table_Query.Rows.Count;

                for (int Rec = 0; Rec < VReg; Rec++)
                {
                    E_reg2005p R2005p = new E_reg2005p();
                    R2005p.compania_2005p = Table_Query.Rows[Rec]["compania_2005p"].ToString().Trim();
                    R2005p.cliente_2005p = Table_Query.Rows[Rec]["cliente_2005p"].ToString().Trim();
                    // n_linea is read as an int together with cliente, presumably to tell apart
                    // several reg2005p rows of one customer. A null value throws.
                    R2005p.n_linea_2005p = (int)Table_Query.Rows[Rec]["n_linea_2005p"];
                    R2005p.encargado_2005p = Table_Query.Rows[Rec]["encargado_2005p"].ToString().Trim();
                    R2005p.direc_2005p = Table_Query.Rows[Rec]["direc_2005p"].ToString().Trim();
                    R2005p.paraje_2005p = Table_Query.Rows[Rec]["paraje_2005p"].ToString().Trim();
                    R2005p.zona_2005p = Table_Query.Rows[Rec]["zona_2005p"].ToString().Trim();
                    R2005p.ruta_2005p = Table_Query.Rows[Rec]["ruta_2005p"].ToString().Trim();
                    R2005p.tipo_2005p = Table_Query.Rows[Rec]["tipo_2005p"].ToString().Trim();
                    R2005p.telefono_2005p = Table_Query.Rows[Rec]["telefono_2005p"].ToString().Trim();
                    R2005p.dia_entrega_2005p = (int)Table_Query.Rows[Rec]["dia_entrega_2005p"];
                    R2005p.statu_2005p = Table_Query.Rows[Rec]["statu_2005p"].ToString().Trim();
                    R2005p.fax_2005p = Table_Query.Rows[Rec]["fax_2005p"].ToString().Trim();
                    R2005p.email_2005p = Table_Query.Rows[Rec]["email_2005p"].ToString().Trim();
                    R2005p.comentario_2005p = Table_Query.Rows[Rec]["comentario_2005p"].ToString().Trim();
                    R2005p.semana_2005p = Table_Query.Rows[Rec]["semana_2005p"].ToString().Trim();
                    R2005p.dia_visita_2005p = Table_Query.Rows[Rec]["dia_visita_2005p"].ToString().Trim();
                    R2005p.orden_visita_2005p = Table_Query.Rows[Rec]["orden_visita_2005p"].ToString().Trim();
                    R2005p.latitud_2005p = Table_Query.Rows[Rec]["latitud_2005p"].ToString().Trim();
                    R2005p.longitud_2005p = Table_Query.Rows[Rec]["longitud_2005p"].ToString().Trim();
                    R2005p.altitud_2005p = Table_Query.Rows[Rec]["altitud_2005p"].ToString().Trim();
                    R2005p.creado_por_2005p = Table_Query.Rows[Rec]["creado_por_2005p"].ToString().Trim();
                    R2005p.fecha_cre_2005p = (DateTime)Table_Query.Rows[Rec]["fecha_cre_2005p"];
                    R2005p.modifi_por_2005p = Table_Query.Rows[Rec]["modifi_por_2005p"].ToString().Trim();
                    R2005p.fecha_mod_2005p = (DateTime)Table_Query.Rows[Rec]["fecha_mod_2005p"];

                    K_E_Clientes.Lreg2005p.Add(R2005p);
                }

                // reg2005zc rows of the matched customers, themselves filtered by their own
                // fecha_mod_2005zc.
                MySQL = "select * " +
                        " from reg2005zc " +
                        " where compania_2005zc = ? and " +
                        " fecha_mod_2005zc between '" + ii_Fecha_Ini.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture) + "' and '" + ii_Fecha_Fin.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture) + "' and " +
                        " cliente_2005zc in (select distinct cliente_2005 " + Resto_Q + ")";

                try
                {
                    Table_Query.Clear();
                }
                catch (Exception e7)
                {
                }
                cmd.CommandText = MySQL;
                Pasa_Parametros_Vendedor(cmd, ii_EBase, true);
                adapter = new OleDbDataAdapter();
                adapter.SelectCommand = cmd;
                adapter.Fill(Table_Query);
                VReg = Table_Query.Rows.Count;

                for (int Rec = 0; Rec < VReg; Rec++)
                {
                    // Only descriptive and location text columns plus n_linea are copied for this
                    // row type. No creation or modification columns are read.
                    E_reg2005zc R2005zc = new E_reg2005zc();
                    R2005zc.compania_2005zc = Table_Query.Rows[Rec]["compania_2005zc"].ToString().Trim();
                    R2005zc.cliente_2005zc = Table_Query.Rows[Rec]["cliente_2005zc"].ToString().Trim();
                    R2005zc.n_linea_2005zc = (int)Table_Query.Rows[Rec]["n_linea_2005zc"];
                    R2005zc.entregado_a_2005zc = Table_Query.Rows[Rec]["entregado_a_2005zc"].ToString().Trim();
                    R2005zc.direccion_2005zc = Table_Query.Rows[Rec]["direccion_2005zc"].ToString().Trim();
                    R2005zc.pais_2005zc = Table_Query.Rows[Rec]["pais_2005zc"].ToString().Trim();
                    R2005zc.provincia_2005zc = Table_Query.Rows[Rec]["provincia_2005zc"].ToString().Trim();
                    R2005zc.municipio_2005zc = Table_Query.Rows[Rec]["municipio_2005zc"].ToString().Trim();
                    R2005zc.seccion_2005zc = Table_Query.Rows[Rec]["seccion_2005zc"].ToString().Trim();
                    R2005zc.paraje_2005zc = Table_Query.Rows[Rec]["paraje_2005zc"].ToString().Trim();
                    R2005zc.zona_2005zc = Table_Query.Rows[Rec]["zona_2005zc"].ToString().Trim();
                    R2005zc.ruta_2005zc = Table_Query.Rows[Rec]["ruta_2005zc"].ToString().Trim();
                    R2005zc.cedula_2005zc = Table_Query.Rows[Rec]["cedula_2005zc"].ToString().Trim();
                    R2005zc.pasaporte_2005zc = Table_Query.Rows[Rec]["pasaporte_2005zc"].ToString().Trim();
                    R2005zc.rnc_2005zc = Table_Query.Rows[Rec]["rnc_2005zc"].ToString().Trim();
                    R2005zc.telefono_2005zc = Table_Query.Rows[Rec]["telefono_2005zc"].ToString().Trim();
                    R2005zc.pago_al_entrega_2005zc = Table_Query.Rows[Rec]["pago_al_entrega_2005zc"].ToString().Trim();
                    R2005zc.sexo_2005zc = Table_Query.Rows[Rec]["sexo_2005zc"].ToString().Trim();
                    R2005zc.statu_2005zc = Table_Query.Rows[Rec]["statu_2005zc"].ToString().Trim();
                    R2005zc.defecto_2005zc = Table_Query.Rows[Rec]["defecto_2005zc"].ToString().Trim();
                    R2005zc.email_2005zc = Table_Query.Rows[Rec]["email_2005zc"].ToString().Trim();
                    R2005zc.referencia_2005zc = Table_Query.Rows[Rec]["referencia_2005zc"].ToString().Trim();
                    R2005zc.comentario_2005zc = Table_Query.Rows[Rec]["comentario_2005zc"].ToString().Trim();
                    R2005zc.latitud_2005zc = Table_Query.Rows[Rec]["latitud_2005zc"].ToString().Trim();
                    R2005zc.longitud_2005zc = Table_Query.Rows[Rec]["longitud_2005zc"].ToString().Trim();
                    R2005zc.altitud_2005zc = Table_Query.Rows[Rec]["altitud_2005zc"].ToString().Trim();

                    K_E_Clientes.Lreg2005zc.Add(R2005zc);
                }

                // Unlike every other query, this one has no date condition. All reg2005zea rows of
                // the matched customers are returned, whenever they were last changed. It still
                // has five placeholders.
                MySQL = "select * " +
                        " from reg2005zea " +
                        " where compania_2005zea = ? and " +
                        " cliente_2005zea in (select distinct cliente_2005 " + Resto_Q + ")";

                try
                {
                    Table_Query.Clear();
                }
                catch (Exception e8)
                {
                }
                cmd.CommandText = MySQL;
                // Binding is unchanged even without a date condition, because this text has the
                // same five "?" as the other lookup queries.
                Pasa_Parametros_Vendedor(cmd, ii_EBase, true);
                adapter = new OleDbDataAdapter();
                adapter.SelectCommand = cmd;
                adapter.Fill(Table_Query);
                VReg = Table_Query.Rows.Count;

                for (int Rec = 0; Rec < VReg; Rec++)
                {
                    E_reg2005zea R2005zea = new E_reg2005zea();
                    R2005zea.compania_2005zea = Table_Query.Rows[Rec]["compania_2005zea"].ToString().Trim();
                    R2005zea.cliente_2005zea = Table_Query.Rows[Rec]["cliente_2005zea"].ToString().Trim();
                    R2005zea.vendedor_2005zea = Table_Query.Rows[Rec]["vendedor_2005zea"].ToString().Trim();
                    // The only numeric field here, n_linea_d, must arrive as an Int32.
                    R2005zea.n_linea_d_2005zea = (int)Table_Query.Rows[Rec]["n_linea_d_2005zea"];

                    K_E_Clientes.Lreg2005zea.Add(R2005zea);
                }


                // "00" is set only after all nine queries and copies succeed. Empty lookup lists
                // do not change it.
                K_E_Clientes.ERespuesta = Pasa_Respuesta_P("00", "OK");
                // The request's ii_EBase is not copied into the reply; EBase stays the fresh
                // object created at the start.
                VStr = "@" + Newtonsoft.Json.JsonConvert.SerializeObject(K_E_Clientes) + "%";
                return VStr;
            }
            catch (Exception error)
            {
                // The exception message is sent back to the caller inside ERespuesta.
                K2_E_Clientes.ERespuesta = Pasa_Respuesta_P("01", error.Message);
                // The error reply is built from K2_E_Clientes, so whatever K_E_Clientes had
                // gathered before the failure is dropped.
                VStr = "@" + Newtonsoft.Json.JsonConvert.SerializeObject(K2_E_Clientes) + "%";
                return VStr;
            }
            finally
            {
                // Runs after the return value has been computed on all three paths. Close on a
                // connection that never opened does nothing.
                conexion.Close();
            }



        }

        /// <summary>
        /// Binds the positional OleDb values for one query. OleDb matches them to "?" marks by
        /// order only, so the "?" names given here carry no meaning. With Con_Compania false it
        /// binds four values for the bare customer query; with true it binds five, for queries
        /// whose own company test comes before the embedded customer filter.
        /// </summary>
        private static void Pasa_Parametros_Vendedor(OleDbCommand cmd, E_Base ii_EBase, bool Con_Compania)
        {
            // If the value is null, the "?? """ keeps the bound value a string rather than null.
            // An empty company or salesperson then simply matches no rows instead of failing.
            string VCompania = ii_EBase.compania ?? "";
            string VVendedor = ii_EBase.vendedor ?? "";

            // The command is shared by every query, so the old values are removed first. Otherwise
            // a five-value call after a four-value one would bind nine values.
            cmd.Parameters.Clear();
            // The extra value fills the outer company placeholder, which comes before the Resto_Q
            // placeholders in the lookup queries.
            if (Con_Compania)
                cmd.Parameters.AddWithValue("?", VCompania);
            // These four follow Resto_Q in order: the customer's company, the customer's own
            // salesperson, the company inside the reg2005ze subquery, and the reg2005ze
            // salesperson.
            cmd.Parameters.AddWithValue("?", VCompania);
            cmd.Parameters.AddWithValue("?", VVendedor);
            cmd.Parameters.AddWithValue("?", VCompania);
            cmd.Parameters.AddWithValue("?", VVendedor);
        }
    }
}
