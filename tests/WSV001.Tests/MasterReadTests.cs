/*
 * Checks the master-data reads of command "11". Each tipo returns a JSON object whose array
 * properties are named after tables, and only rows changed inside salesperson '41''s session
 * window are sent. Read frames the request, checks the '@'/'%' wrapping and parses what lies
 * between. Respuesta reads the code and text either from a nested ERespuesta object or from the
 * top level, so both reply shapes compare the same way. Every test reseeds md_maestros.sql, then
 * shifts the window or deletes rows with plain SQL before reading.
 */
using System.Linq;
using Newtonsoft.Json.Linq;
using Xunit;

namespace WSV001.Tests
{
    /// <summary>
    /// Reads of master data (cmd "11") over md_maestros.sql: salesperson '41', user 'U41', CA01.
    /// </summary>
    public class MasterReadTests
    {
        static JObject Read(string tipo)
        {
            string reply = new WSVP().EnviarDoc("@{\"cmd\":\"11\",\"tipo\":\"" + tipo + "\",\"compania\":\"CA01\",\"vendedor\":\"41\",\"usuario\":\"U41\"}%");
            Assert.StartsWith("@", reply);
            Assert.EndsWith("%", reply);
            // Substring(1, Length - 2) drops exactly the first and last characters, so "@{...}%"
            // leaves "{...}" for the JSON parser.
            return JObject.Parse(reply.Substring(1, reply.Length - 2));
        }

        static string Respuesta(JObject j)
        {
            // When there is no ERespuesta, '?.' yields null and '??' falls back to the top-level
            // field, giving for example "00 OK". A field missing in both places casts to a null
            // string, which concatenates as nothing.
            return (string)(j["ERespuesta"]?["respuesta"] ?? j["respuesta"]) + " " + (string)(j["ERespuesta"]?["descr_respu"] ?? j["descr_respu"]);
        }

        /// <summary>
        /// listas: "Lista.campo=valores" of every list that holds rows, the values sorted.
        /// </summary>
        [Theory]
        [InlineData("CLI", "Lreg2002a.zona_2002a=A,B Lreg2002b.tipo_2002b=A,B Lreg2002c.categoria_2002c=A,B Lreg2002d.grupo_2002d=A,B Lreg2002f.clasifica_2002f=A,B Lreg2005.cliente_2005=C1,C2 Lreg2005p.n_linea_2005p=1,2 Lreg2005zc.n_linea_2005zc=1,2 Lreg2005zea.vendedor_2005zea=41,99")]
        [InlineData("DCV", "Lreg2005p.n_linea_2005p=1,2 Lreg2005zc.n_linea_2005zc=1,2 Lreg2005zea.vendedor_2005zea=41,99")]
        [InlineData("ART", "Lreg3001b.tramo_3001b=1,2 Lreg3001d.clasifica_3001d=1,2 Lreg3001e.tipo_art_3001e=1,2 Lreg3001f.categoria_3001f=1,2 Lreg3001g.grupo_3001g=1,2 Lreg3001h.impuesto_3001h=1,2 Lreg3003.articulo_3003=A1,A2 Lreg3003b.articulo_3003b=A1,A2 Lreg3005b.articulo_3005b=A1,A2 Lreg3005c.articulo_3005c=A1,A2 Lreg3007.articulo_3007=A1,A2 Lreg3007a.articulo_3007a=A1,A2 Lreg3009.articulo_3009=A1,A2 Lreg3009a.articulo_3009a=A1,A2,A3 Lreg3009g.articulo_3009g=A1,A2 Lreg3009h.categoria_3009h=1,2 Lreg3009i.articulo_3009i=A1,A2")]
        [InlineData("RAR", "Lreg3002e.tipo_record_3002e=R1,R2 Lreg3004.articulo_3004=A1,A2 Lreg3004a.articulo_3004a=A1,A2")]
        [InlineData("PDV", "Lreg3009a.articulo_3009a=A1,A2")]
        [InlineData("INV", "Lreg0188.almacen_0188=W1,W2 Lreg3017.almacen_3017=W1,W2")]
        [InlineData("UND", "Lreg3001a.t_unidad_3001a=U1,U2")]
        [InlineData("VEH", "Lreg3001i.vehiculo_3001i=V1,V2")]
        [InlineData("VEN", "Lreg2003.vendedor_2003=41,42")]
        [InlineData("SEC", "Lreg0004a.clasifica_0004a=1,2 Lreg0004b.tipo_0004b=1,2 Lreg0004c.grupo_0004c=1,2 Lreg0005.secuencia_0005=S1,S2 Lreg0013.tipo_doc_0013=1,2 Lreg3001c.almacen_3001c=W1,W2")]
        [InlineData("RG", "Lreg0000.compania_0000=CA01 Lreg0013_FP.tipo_doc_0013=P1,P2 Lreg0023.moneda_0023=1,2 Lreg0025.moneda_l_0025=1,2 Lreg0026.moneda_l_0026=1,2 Lreg0033.comentario_0033=1,2 Lreg0105.sistema_0105=A,B Lreg0107.opcion_m_0107=1,2 Lreg0109.opcion_a_0109=1,2 Lreg0121.proveedor_0121=PV1,PV2 Lreg0131.com_fis_0131=F1,F2 Lreg0131a.com_fis_0131a=F1,F2 Lreg0133.n_autoriza_0133=N1,N2 Lreg0133a.n_autoriza_0133a=N1,N2 Lreg0175.sec_sal_0175=1,2 Lreg0501.tipo_msg_0501=1,2 Lreg0501a.tipo_msg_0501a=1,2 Lreg0502.grupo_msg_0502=1,2 Lreg0503.usuario_0503=E1,E2 Lreg0503a.usuario_0503a=E1,E2 Lreg0604.tipo_0604=1,2 Lreg0606.codigo_0606=1,2 Lreg1061.doc_rvm_1061=1,2 Lreg1061a.doc_rvm_1061a=1,2 Lreg2020p.semana_2020p=1,2 Lreg3097.sec_pri_3097=P1,P2 Lreg3097a.sec_pri_3097a=P1,P2 Lreg4001.proveedor_4001=PV1,PV2")]
        [InlineData("PPM", "Lreg2012p.pais_2012p=RD,US Lreg2012q.pais_2012q=RD,US Lreg2012r.pais_2012r=RD,US")]
        public void A_read_lists_exactly_the_rows_changed_inside_the_session_window(string tipo, string listas)
        {
            Db.Seed("md_maestros.sql");
            JObject j = Read(tipo);
            Assert.Equal("00 OK", Respuesta(j));
            // Maps each list name to its key field. For example, "Lreg2005.cliente_2005=C1,C2"
            // gives Lreg2005 -> cliente_2005, because Split('.', '=')[1] is the text between the
            // dot and the equals sign.
            var campos = listas.Split(' ').ToDictionary(l => l.Split('.')[0], l => l.Split('.', '=')[1]);
            // Rebuilds the expected string from the reply. It keeps only non-empty arrays, orders
            // names ordinally and sorts each row's key values ordinally. A non-empty list that the
            // case does not name is printed with "?" and breaks the equality, so the read must
            // send no extra rows.
            Assert.Equal(listas, string.Join(" ", j.Properties().Where(p => p.Value is JArray a && a.HasValues).OrderBy(p => p.Name, System.StringComparer.Ordinal)
                .Select(p => p.Name + "." + (campos.TryGetValue(p.Name, out string c) ? c : "?") + "=" + string.Join(",", p.Value.Select(r => (string)r[c ?? ""]).OrderBy(v => v, System.StringComparer.Ordinal)))));
        }

        /// <summary>
        /// With the window empty (and, for INV and PPM, which read regardless of date, no
        /// warehouse for '41' and no country), the reads that have that answer say "02".
        /// </summary>
        [Theory]
        [InlineData("CLI")]
        [InlineData("ART")]
        [InlineData("RAR")]
        [InlineData("PDV")]
        [InlineData("INV")]
        [InlineData("UND")]
        [InlineData("VEH")]
        [InlineData("VEN")]
        [InlineData("SEC")]
        [InlineData("RG")]
        [InlineData("PPM")]
        public void A_read_with_nothing_to_send_answers_02_with_empty_lists(string tipo)
        {
            Db.Seed("md_maestros.sql");
            // Moving fecha_ult a day ahead leaves no row inside the window. INV and PPM read
            // without the date, so their CA01 warehouse and country rows are deleted instead.
            Db.Exec("UPDATE reg2003c SET fecha_ult_2003c = NOW() + INTERVAL 1 DAY WHERE compania_2003c = 'CA01' AND vendedor_2003c = '41';"
                + "DELETE FROM reg0188 WHERE compania_0188 = 'CA01'; DELETE FROM reg2012p WHERE compania_2012p = 'CA01'");
            JObject j = Read(tipo);
            // Only the "02" code is fixed; the descriptive text after it is not checked.
            Assert.StartsWith("02 ", Respuesta(j));
            Assert.DoesNotContain(j.Properties(), p => p.Value is JArray a && a.HasValues);
        }

        /// <summary>
        /// With no article changed in the window, the article reads' other changed rows still go out.
        /// </summary>
        [Fact]
        public void ART_sends_the_changed_related_rows_when_no_article_changed()
        {
            Db.Seed("md_maestros.sql");
            // Dating every CA01 article two days back empties Lreg3003, while the tax, 3005b and
            // 3009i rows stay in the window and the read still answers "00".
            Db.Exec("UPDATE reg3003 SET fecha_mod_3003 = NOW() - INTERVAL 2 DAY WHERE compania_3003 = 'CA01'");
            JObject j = Read("ART");
            Assert.Equal("00 OK", Respuesta(j));
            Assert.Empty(j["Lreg3003"]);
            // Each list's key values are sorted and joined with commas, and the three groups are
            // joined with spaces, so "1,2 A1,A2 A1,A2" is expected.
            Assert.Equal("1,2 A1,A2 A1,A2", string.Join(",", j["Lreg3001h"].Select(r => (string)r["impuesto_3001h"]).OrderBy(v => v))
                + " " + string.Join(",", j["Lreg3005b"].Select(r => (string)r["articulo_3005b"]).OrderBy(v => v))
                + " " + string.Join(",", j["Lreg3009i"].Select(r => (string)r["articulo_3009i"]).OrderBy(v => v)));
        }
    }
}
