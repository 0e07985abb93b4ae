/*
 * Declares the data shapes a web service exchanges, plus an ASP.NET application class whose event
 * handlers are empty. Most envelope classes, such as E_Despacho, E_Entrega and E_Cuadre_Ven, pair
 * lists of row records with the same ten string fields: cmd, tipo, serial, usuario, password,
 * compania, vendedor, s_data, respuesta and descr_respu. E_Vendedores and E_Pais_Prov_Mun hold
 * E_Base and E_Respuesta objects in place of those strings. Each E_reg class ends every field name
 * with its own code, and the SAP classes use English document fields and arrays that start empty
 * instead of null. Apart from Global's handlers, no class has methods or constructors, so all
 * state is public fields that start at "", 0, null or 1 January 1900.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Services;

using Newtonsoft.Json;

namespace WSV001
{
    /// <summary>
    /// Envelope whose four lists start null; only E_reg3207a and E_reg3207h repeat the compania,
    /// sec_des and doc_des fields of E_reg3207, while E_reg3207x uses sec_em and doc_em.
    /// </summary>
    public class E_Despacho
    {
        //Para enviar
        public List<E_reg3207> Lreg3207;
        public List<E_reg3207a> Lreg3207a;
        public List<E_reg3207x> Lreg3207x;
        public List<E_reg3207h> Lreg3207h;

        //Para recibir
        public string cmd = "";
        public string tipo = "";
        public string serial = "";
        public string usuario = "";
        public string password = "";
        public string compania = "";
        public string vendedor = "";
        public string s_data = "";
        /// <summary>
        /// respuesta and descr_respu are free strings with no enum or code list in this file, so
        /// any agreed values for them are kept outside these types.
        /// </summary>
        public string respuesta = "";
        public string descr_respu = "";
    }

    public class E_reg3207
    {
        public string compania_3207 = "";
        public string sec_des_3207 = "";
        public string doc_des_3207 = "";
        /// <summary>
        /// Dates start at 1 January 1900 rather than DateTime.MinValue, so an unset date equals
        /// exactly 1900-01-01 00:00; a check for "not set" must compare against that value, not
        /// against default(DateTime).
        /// </summary>
        public DateTime fecha_3207 = new DateTime(1900, 1, 1);
        public string tipo_doc_3207 = "";
        public string vehiculo_3207 = "";
        public string chofer_3207 = "";
        public string empleado_3207 = "";
        public string statu_3207 = "";
        public string sec_sal_3207 = "";
        public string doc_sal_3207 = "";
        /// <summary>
        /// Quantities are decimal, not int, so a header total such as 2.5 fits; the matching line
        /// field cant_art_l_3207a is decimal too.
        /// </summary>
        public decimal cant_art_3207 = 0;
        public string creado_por_3207 = "";
        public DateTime fecha_cre_3207 = new DateTime(1900, 1, 1);
        public string modifi_por_3207 = "";
        public DateTime fecha_mod_3207 = new DateTime(1900, 1, 1);

    }

    public class E_reg3207a
    {
        public string compania_3207a = "";
        public string sec_des_3207a = "";
        public string doc_des_3207a = "";
        /// <summary>
        /// n_linea starts at 0, so a line that was never numbered cannot be told apart from a line
        /// numbered 0.
        /// </summary>
        public int n_linea_3207a = 0;
        public string articulo_3207a = "";
        public string almacen_3207a = "";
        public decimal cant_art_l_3207a = 0;
        public string entrega_mercancia_3207a = "";

    }

    /// <summary>
    /// Keyed by sec_em and doc_em, the same key names the 3211 records use, rather than the sec_des
    /// and doc_des pair of the other 3207 records.
    /// </summary>
    public class E_reg3207x
    {
        public string compania_3207x = "";
        public string sec_em_3207x = "";
        public string doc_em_3207x = "";
        /// <summary>
        /// A byte array that starts null; Json.NET writes byte[] as a Base64 string, so a 3 byte
        /// value becomes 4 characters and a 300 byte value becomes 400.
        /// </summary>
        public byte[] firma_3207x = null;

    }

    public class E_reg3207h
    {
        public string compania_3207h = "";
        public string sec_des_3207h = "";
        public string doc_des_3207h = "";
        public int n_linea_3207h = 0;
        public string comenta_3207h = "";

    }

    /// <summary>
    /// Same layout as E_Despacho over the 3211 records, with the same null lists and the same ten
    /// string fields starting at "".
    /// </summary>
    public class E_Entrega
    {
        //Para enviar
        public List<E_reg3211> Lreg3211;
        public List<E_reg3211a> Lreg3211a;
        public List<E_reg3211h> Lreg3211h;
        public List<E_reg3211x> Lreg3211x;

        //Para recibir
        public string cmd = "";
        public string tipo = "";
        public string serial = "";
        public string usuario = "";
        public string password = "";
        public string compania = "";
        public string vendedor = "";
        public string s_data = "";
        public string respuesta = "";
        public string descr_respu = "";
    }

    /// <summary>
    /// Holds both the sec_em/doc_em pair and the sec_des/doc_des pair, so one 3211 header can point
    /// at a 3207 key, while its a, h and x records carry only the sec_em/doc_em pair.
    /// </summary>
    public class E_reg3211
    {
        public string compania_3211 = "";
        public string sec_em_3211 = "";
        public string doc_em_3211 = "";
        public string sec_des_3211 = "";
        public string doc_des_3211 = "";
        public DateTime fecha_3211 = new DateTime(1900, 1, 1);
        public string salida_3211 = "";
        public string statu_3211 = "";
        public decimal cant_art_3211 = 0;
        public string creado_por_3211 = "";
        public DateTime fecha_cre_3211 = new DateTime(1900, 1, 1);
        public string modifi_por_3211 = "";
        public DateTime fecha_mod_3211 = new DateTime(1900, 1, 1);

    }

    public class E_reg3211a
    {
        public string compania_3211a = "";
        public string sec_em_3211a = "";
        public string doc_em_3211a = "";
        public int n_linea_3211a = 0;
        public string articulo_3211a = "";
        /// <summary>
        /// Unlike E_reg3207a, this line record has no almacen field, only article and quantity.
        /// </summary>
        public decimal cant_art_l_3211a = 0;

    }

    public class E_reg3211h
    {
        public string compania_3211h = "";
        public string sec_em_3211h = "";
        public string doc_em_3211h = "";
        public int n_linea_3211h = 0;
        public string comenta_3211h = "";

    }

    public class E_reg3211x
    {
        public string compania_3211x = "";
        public string sec_em_3211x = "";
        public string doc_em_3211x = "";
        public byte[] firma_3211x = null;

    }

    /// <summary>
    /// Keyed by compania, cliente and n_linea, so one cliente can have several of these records
    /// told apart by n_linea alone.
    /// </summary>
    public class E_reg2005p
    {
        public string compania_2005p = "";
        public string cliente_2005p = "";
        public int n_linea_2005p = 0;
        public string encargado_2005p = "";
        public string direc_2005p = "";
        public string paraje_2005p = "";
        public string zona_2005p = "";
        public string ruta_2005p = "";
        public string tipo_2005p = "";
        public string telefono_2005p = "";
        /// <summary>
        /// dia_entrega is an int, while dia_visita and orden_visita further down are strings, so
        /// the two kinds of day value need conversion to be compared.
        /// </summary>
        public int dia_entrega_2005p = 0;
        public string statu_2005p = "";
        public string fax_2005p = "";
        public string email_2005p = "";
        public string comentario_2005p = "";
        public string semana_2005p = "";
        public string dia_visita_2005p = "";
        public string orden_visita_2005p = "";
        /// <summary>
        /// Coordinates here are strings, while E_reg2012p, E_reg2012q and E_reg2012r store them as
        /// decimals, so copying between them needs parsing and a failed parse must be handled.
        /// </summary>
        public string latitud_2005p = "";
        public string longitud_2005p = "";
        public string altitud_2005p = "";
        public string creado_por_2005p = "";
        public DateTime fecha_cre_2005p = new DateTime(1900, 1, 1);
        public string modifi_por_2005p = "";
        public DateTime fecha_mod_2005p = new DateTime(1900, 1, 1);

    }

    /// <summary>
    /// Keyed by compania, cliente and n_linea like E_reg2005p, with its coordinates also held as
    /// strings.
    /// </summary>
    public class E_reg2005zc
    {
        public string compania_2005zc = "";
        public string cliente_2005zc = "";
        public int n_linea_2005zc = 0;
        public string entregado_a_2005zc = "";
        public string direccion_2005zc = "";
        public string pais_2005zc = "";
        public string provincia_2005zc = "";
        public string municipio_2005zc = "";
        public string seccion_2005zc = "";
        public string paraje_2005zc = "";
        public string zona_2005zc = "";
        public string ruta_2005zc = "";
        public string cedula_2005zc = "";
        public string pasaporte_2005zc = "";
        public string rnc_2005zc = "";
        public string telefono_2005zc = "";
        public string pago_al_entrega_2005zc = "";
        public string sexo_2005zc = "";
        public string statu_2005zc = "";
        /// <summary>
        /// defecto and pago_al_entrega are strings, not bools, so their accepted values are
        /// whatever the producer writes.
        /// </summary>
        public string defecto_2005zc = "";
        public string email_2005zc = "";
        public string referencia_2005zc = "";
        public string comentario_2005zc = "";
        public string latitud_2005zc = "";
        public string longitud_2005zc = "";
        public string altitud_2005zc = "";
        public string creado_por_2005zc = "";
        public DateTime fecha_cre_2005zc = new DateTime(1900, 1, 1);
        public string modifi_por_2005zc = "";
        public DateTime fecha_mod_2005zc = new DateTime(1900, 1, 1);

    }

    /// <summary>
    /// Unlike the other envelopes it wraps its request and reply data in E_Base and E_Respuesta
    /// objects; both start null, so a read through EBase or ERespuesta needs a null check.
    /// </summary>
    public class E_Vendedores
    {
        //Para recibir
        public E_Base EBase;
        public E_Respuesta ERespuesta;

        ////Para enviar
        public List<E_reg2003> Lreg2003;
    }

    public class E_reg2003
    {
        public string compania_2003 = "";
        public string vendedor_2003 = "";
        public string nombre_2003 = "";
        public string direc_2003 = "";
        public string pais_2003 = "";
        public string provincia_2003 = "";
        public string municipio_2003 = "";
        public string seccion_2003 = "";
        public string paraje_2003 = "";
        public string zona_2003 = "";
        public string tipo_2003 = "";
        public string cedula_2003 = "";
        public string rnc_2003 = "";
        public string telefono_2003 = "";
        /// <summary>
        /// por_comi and valor_comi are stored side by side and nothing here derives one from the
        /// other; for example por_comi 5 on a sale of 200 leaves valor_comi at 0 unless the sender
        /// sets it.
        /// </summary>
        public decimal por_comi_2003 = 0;
        public decimal valor_comi_2003 = 0;
        public string statu_2003 = "";
        public string if_nomina_2003 = "";
        public string empleado_2003 = "";
        public string clasifica_2003 = "";
        public string grupo_2003 = "";
        public string tipo_com_2003 = "";
        public decimal por_retencion_2003 = 0;
        public decimal por_comi_esp_2003 = 0;
        public string comando_2003 = "";
        public string creado_por_2003 = "";
        public DateTime fecha_cre_2003 = new DateTime(1900, 1, 1);
        public string modifi_por_2003 = "";
        public DateTime fecha_mod_2003 = new DateTime(1900, 1, 1);


    }

    /// <summary>
    /// Same ten string fields as the other envelopes but a single list of unit records.
    /// </summary>
    public class E_Unidad_Art
    {
        //Para enviar
        public List<E_reg3001a> Lreg3001a;

        //Para recibir
        public string cmd = "";
        public string tipo = "";
        public string serial = "";
        public string usuario = "";
        public string password = "";
        public string compania = "";
        public string vendedor = "";
        public string s_data = "";
        public string respuesta = "";
        public string descr_respu = "";
    }

    public class E_reg3001a
    {
        public string compania_3001a = "";
        public string t_unidad_3001a = "";
        public string descr_3001a = "";
        public string unidad_3001a = "";
        public string considera_3001a = "";
        public string statu_3001a = "";
        public string creado_por_3001a = "";
        public DateTime fecha_cre_3001a = new DateTime(1900, 1, 1);
        public string modifi_por_3001a = "";
        public DateTime fecha_mod_3001a = new DateTime(1900, 1, 1);

    }

    /// <summary>
    /// Keyed by compania, fecha, almacen, tramo and tramo_bandeja_inv_fis, with no separate
    /// document number.
    /// </summary>
    public class E_reg3019
    {
        public string compania_3019 = "";
        public DateTime fecha_3019 = new DateTime(1900, 1, 1);
        public string almacen_3019 = "";
        public string tramo_3019 = "";
        public string tramo_bandeja_inv_fis_3019 = "";
        public string empleado_3019 = "";
        public string statu_3019 = "";
        public string comentario_3019 = "";
        public decimal cant_art_3019 = 0;
        public string creado_por_3019 = "";
        public DateTime fecha_cre_3019 = new DateTime(1900, 1, 1);
        public string modifi_por_3019 = "";
        public DateTime fecha_mod_3019 = new DateTime(1900, 1, 1);

    }

    /// <summary>
    /// Repeats all five key fields of E_reg3019 and adds n_linea, so each line names its header
    /// through those values and a change to the header key must be copied to every line.
    /// </summary>
    public class E_reg3019a
    {
        public string compania_3019a = "";
        public DateTime fecha_3019a = new DateTime(1900, 1, 1);
        public string almacen_3019a = "";
        public string tramo_3019a = "";
        public string tramo_bandeja_inv_fis_3019a = "";
        public int n_linea_3019a = 0;
        public string articulo_3019a = "";
        public string t_unidad_m_3019a = "";
        public decimal cant_art_3019a = 0;
        public decimal precio_c_3019a = 0;
        public string t_unidad_l_3019a = "";
        public decimal inventariada_3019a = 0;
        public decimal precio_cl_3019a = 0;
        /// <summary>
        /// diferencia is a stored field; no code here computes it, so cant_art 10 and inventariada
        /// 8 leave diferencia at 0 unless the filler sets it to the difference.
        /// </summary>
        public decimal diferencia_3019a = 0;
    }

    /// <summary>
    /// Holds only the compania, sec_sal and doc_sal key fields and no other data.
    /// </summary>
    public class E_reg3024h
    {
        public string compania_3024h = "";
        public string sec_sal_3024h = "";
        public string doc_sal_3024h = "";

    }

    /// <summary>
    /// Customer visit envelope. The two lists are null when they are not sent, just as in the other
    /// envelopes.
    /// </summary>
    public class E_Visita_Cliente
    {
        //Para recibir
        public List<E_reg2005za> Lreg2005za;
        public List<E_reg2005zb> Lreg2005zb;

        //Para recibir
        public string cmd = "";
        public string tipo = "";
        public string serial = "";
        public string usuario = "";
        public string password = "";
        public string compania = "";
        public string vendedor = "";
        public string s_data = "";
        public string respuesta = "";
        public string descr_respu = "";
    }

    /// <summary>
    /// The za and zb records share compania, cliente, observacion, creado_por and fecha_cre and
    /// differ in comentario versus razon; neither has a modifi_por or fecha_mod field.
    /// </summary>
    public class E_reg2005za
    {
        public string compania_2005za = "";
        public string cliente_2005za = "";
        public string comentario_2005za = "";
        public string observacion_2005za = "";
        public string creado_por_2005za = "";
        public DateTime fecha_cre_2005za = new DateTime(1900, 1, 1);
    }

    public class E_reg2005zb
    {
        public string compania_2005zb = "";
        public string cliente_2005zb = "";
        public string razon_2005zb = "";
        public string observacion_2005zb = "";
        public string creado_por_2005zb = "";
        public DateTime fecha_cre_2005zb = new DateTime(1900, 1, 1);
    }

    /// <summary>
    /// Keyed by compania and semana, which is a string like semana_2005p.
    /// </summary>
    public class E_reg2020p
    {
        public string compania_2020p = "";
        public string semana_2020p = "";
        public string descr_2020p = "";
        public string statu_2020p = "";
        public string creado_por_2020p = "";
        public DateTime fecha_cre_2020p = new DateTime(1900, 1, 1);
        public string modifi_por_2020p = "";
        public DateTime fecha_mod_2020p = new DateTime(1900, 1, 1);
    }

    /// <summary>
    /// Keyed by compania, vendedor and serial; its three dates all start at 1 January 1900, so an
    /// unset one compares equal to that date.
    /// </summary>
    public class E_reg0601
    {
        public string compania_0601 = "";
        public string vendedor_0601 = "";
        public string serial_0601 = "";
        public string statu_0601 = "";
        public string activa_auto_0601 = "";
        public DateTime ufecha_0601 = new DateTime(1900, 1, 1);
        public DateTime fecha_c_ant_0601 = new DateTime(1900, 1, 1);
        public DateTime fecha_c_ult_0601 = new DateTime(1900, 1, 1);
    }

    /// <summary>
    /// Carries one E_reg0601 object rather than a list, and Ereg0601 starts null until assigned.
    /// </summary>
    public class E_FechaEntDoc
    {
        //Para recibir dd
        public E_reg0601 Ereg0601;

        //Para enviar
        public string cmd = "";
        public string tipo = "";
        public string serial = "";
        public string usuario = "";
        public string password = "";
        public string compania = "";
        public string vendedor = "";
        public string s_data = "";
        public string respuesta = "";
        public string descr_respu = "";

    }
    //INS_COTIZACION_SAP 
    public class Eh_Cotizacion_SAP
    {
        //Para enviar
        public E_Ins_Cotiza_SAP[] LCotiza_Sap_Head = new E_Ins_Cotiza_SAP[0];
        /// <summary>
        /// Both arrays start as zero-length arrays, so looping over an envelope nobody filled runs
        /// zero times instead of throwing; arrays have a fixed length, so adding a row means
        /// assigning a new, larger array.
        /// </summary>
        public E_Ins_CotizaDetalle_SAP[] LCotiza_Sap_Detalle = new E_Ins_CotizaDetalle_SAP[0];
    }
    /// <summary>
    /// Has the same twenty fields, with the same names, types and defaults, as
    /// E_Ins_OrdenVentasEnc_SAP; the two are separate types, so a field added to one does not reach
    /// the other.
    /// </summary>
    public class E_Ins_Cotiza_SAP
    {

        /// <summary>
        /// 1 means insert and 0 means update. Because the default is 0, a header built without
        /// setting isIns is sent as an update.
        /// </summary>
        public byte isIns = 0; //si es 1 es insercion, si es 0 es actualizacion

        /// <summary>
        /// DocEntry is an int starting at 0 while DocNum is a string starting at "", so code that
        /// moves the two between each other must convert.
        /// </summary>
        public int DocEntry = 0;
        public string DocNum = "";
        public DateTime DocDate = new DateTime(1900, 1, 1);
        public DateTime DocDueDate = new DateTime(1900, 1, 1);
        public string CardCode = "";
        public string CardName = "";
        public string NumAtCard = "";
        public int Series = 0;
        public decimal VatSum = 0;
        public decimal DiscPrcnt = 0;
        public decimal DiscSum = 0;
        /// <summary>
        /// DocTotal, VatSum and DiscSum are plain fields with no link to the detail array, so
        /// nothing here keeps them equal to the sum of the LineTotal values.
        /// </summary>
        public decimal DocTotal = 0;
        public int SlpCode = 0;
        public string U_NCF = "";
        public string U_Tipo_NCF = "";
        public string U_TIPO_FACTURA = "";
        public string companyDB = "";
        public string Comments = "";
        public string Address = "";

    }
    public class E_Ins_CotizaDetalle_SAP
    {
        /// <summary>
        /// The header and detail arrays are siblings with no reference between elements, so pairing
        /// a line with its header rests on shared values such as DocEntry and companyDB.
        /// </summary>
        public int DocEntry = 0;
        public int LineNum = 0;
        public string ItemCode = "";
        public string Dscription = "";
        public decimal Quantity = 0;
        public decimal Price = 0;
        public decimal DiscPrcnt = 0;
        /// <summary>
        /// LineTotal is not computed here; Quantity 2, Price 50 and DiscPrcnt 10 leave it at 0
        /// unless the sender sets it, for instance to 90.
        /// </summary>
        public decimal LineTotal = 0;
        public string WhsCode = "";
        public string TaxCode = "";
        public string companyDB = "";
        public string UomCode = "";
    }
    // INS_ORDEN DE VENTA A SAP 
    public class E_OrdenVentas_SAP
    {

        //Para enviar
        public E_Ins_OrdenVentasEnc_SAP[] LOrdenVentas_Sap_Head = new E_Ins_OrdenVentasEnc_SAP[0];
        /// <summary>
        /// Zero-length start, as in Eh_Cotizacion_SAP, so an empty envelope iterates zero rows.
        /// </summary>
        public E_Ins_OrdenVentasDetalle_SAP[] LOrdenVentas_Sap_Detalle = new E_Ins_OrdenVentasDetalle_SAP[0];
    }
    /// <summary>
    /// Field for field the same as E_Ins_Cotiza_SAP, including isIns with its default of 0.
    /// </summary>
    public class E_Ins_OrdenVentasEnc_SAP
    {
        public byte isIns = 0;                //si es 1 es insercion, si es 0 es actualizacion 

        public int DocEntry = 0;
        public string DocNum = "";
        public DateTime DocDate = new DateTime(1900, 1, 1);
        public DateTime DocDueDate = new DateTime(1900, 1, 1);
        public string CardCode = "";
        public string CardName = "";
        public string NumAtCard = "";
        public int Series = 0;
        public decimal VatSum = 0;
        public decimal DiscPrcnt = 0;
        public decimal DiscSum = 0;
        public decimal DocTotal = 0;
        public int SlpCode = 0;
        public string U_NCF = "";
        public string U_Tipo_NCF = "";
        public string U_TIPO_FACTURA = "";
        public string companyDB = "";
        public string Comments = "";
        public string Address = "";
    }
    public class E_Ins_OrdenVentasDetalle_SAP
    {
        public int DocEntry = 0;
        public int LineNum = 0;
        public string ItemCode = "";
        public string Dscription = "";
        public decimal Quantity = 0;
        public decimal Price = 0;
        public decimal DiscPrcnt = 0;
        public decimal LineTotal = 0;
        public string WhsCode = "";
        public string TaxCode = "";
        public string companyDB = "";
        public string UomCode = "";
    }

    //INS_DEVOLUCION_SAP  
    public class E_Devolucion_SAP
    {   
        /// <summary>
        /// These arrays also start empty, and this envelope has no field other than the two arrays.
        /// </summary>
        public E_Ins_DevolucionHead_SAP[] LDevoluciones_Sap_Head = new E_Ins_DevolucionHead_SAP[0];
        public E_Ins_DevolucionDetalle_SAP[] LDevoluciones_Sap_Detalle = new E_Ins_DevolucionDetalle_SAP[0];

    }
    /// <summary>
    /// Differs from the quotation and order headers in having U_NCF_Modificado and no Address
    /// field.
    /// </summary>
    public class E_Ins_DevolucionHead_SAP
    {
        /// <summary>
        /// Same isIns convention as the other headers: 1 means insert, and the default 0 means
        /// update.
        /// </summary>
        public byte isIns = 0;
        public int DocEntry = 0;
        public string DocNum = "";
        public DateTime DocDate = new DateTime(1900, 1, 1);
        public DateTime DocDueDate = new DateTime(1900, 1, 1);
        public string CardCode = "";
        public string CardName = "";
        public string NumAtCard = "";
        public int Series = 0;
        public decimal VatSum = 0;
        public decimal DiscPrcnt = 0;
        public decimal DiscSum = 0;
        public decimal DocTotal = 0;
        public int SlpCode = 0;
        public string U_NCF = "";
        /// <summary>
        /// U_NCF_Modificado is a separate string from U_NCF, so a record can carry two NCF values
        /// at once.
        /// </summary>
        public string U_NCF_Modificado = "";
        public string U_Tipo_NCF = "";
        public string U_TIPO_FACTURA = "";
        public string companyDB = "";
        public string Comments = "";
    }
    public class E_Ins_DevolucionDetalle_SAP
    {
        /// <summary>
        /// Same twelve fields as the quotation and order detail classes, so the same DocEntry and
        /// companyDB pairing applies.
        /// </summary>
        public int DocEntry=0;
        public int LineNum = 0;
        public string ItemCode = "";
        public string Dscription = "";
        public decimal Quantity = 0;
        public decimal Price= 0;
        public decimal DiscPrcnt=0;
        public decimal LineTotal=0;
        public string WhsCode = "";
        public string TaxCode = "";
        public string companyDB = "";
        public string UomCode="";
    }

    //INS_RECIBO_INGRESO_SAP
    public class E_ReciboC_SAP
    {
        //Para enviar
        public E_Ins_RecibInGreso_SAP[] LReciboIngreso_Sap_Head = new E_Ins_RecibInGreso_SAP[0];
    }
        /// <summary>
        /// Unlike the other SAP headers, each receipt header owns its line arrays, so every row
        /// belongs to exactly one header and the envelope above needs only one array.
        /// </summary>
        public class E_Ins_RecibInGreso_SAP
    {
        public int DocEntry=0;
        public DateTime DocDate=new DateTime(1900,1,1);
        public string CardCode="";
        public string CardName="";
        public int Series=0;
        public string companyDB="";
        public string CollectorCode="";
        public string CollectorName="";
        public decimal DocTotal=0;

     /// <summary>
     /// Both nested arrays start zero-length, so a header built without lines serializes with two
     /// empty arrays rather than nulls.
     /// </summary>
     public E_Ins_RecInDet_SAP[] LRecIngreso_Sap_Det = new E_Ins_RecInDet_SAP[0];
     public E_Ins_RecInSUM_SAP[] LRecIngreso_Sap_SUM = new E_Ins_RecInSUM_SAP[0];

    }

    public class E_Ins_RecInDet_SAP
    {
        public int DocNum=0;
        public int LineID=0;
        public decimal PaymentSum=0;
        /// <summary>
        /// PaymentType and CreditCard are ints with no enum here, so the meaning of each number is
        /// agreed outside this file.
        /// </summary>
        public int PaymentType=0;
        public int CreditCard=0;
        public string CreditCardNumber="";
        public string VoucherNum="";
        public string Bank="";
    }
    public class E_Ins_RecInSUM_SAP
    {
        public int DocNum=0;
        /// <summary>
        /// DocEntry here is a string, unlike the int DocEntry on the header classes, so matching
        /// the two needs a conversion.
        /// </summary>
        public string DocEntry="";
        public decimal SumApplied=0;

    }
    //INS_RECIBO_INGRESO_SAP

    //INS_CUADRE_SAP
    public class E_Ins_Cuadre_SAP
    {
        /// <summary>
        /// A flat record with no wrapper class or nested arrays in this file; its amounts are plain
        /// decimals starting at 0.
        /// </summary>
        public int DocEntry=0;
        public string DocNum="";
        public DateTime DocDate=new DateTime(1900,1,1);
        public string CardCode="";
        public string CardName="";
        public decimal DepositAmount=0;
        public decimal PaidAmount=0;
        /// <summary>
        /// DiffAmount is not derived here; DepositAmount 1000 and PaidAmount 950 leave it at 0
        /// unless the sender stores the difference.
        /// </summary>
        public decimal DiffAmount=0;
        public string VoucherNum="";
        public string Bank="";
        public string companyDB="";
        public string CollectorCode="";
        public string CollectorName="";
        /// <summary>
        /// CashSum, CreditSum, CheckSum and TrsfrSum are independent fields, so nothing checks that
        /// they add up to DepositAmount or PaidAmount.
        /// </summary>
        public decimal CashSum=0;
        public decimal CreditSum=0;
        public decimal CheckSum=0;
        public decimal TrsfrSum=0;
        public int Series=0;
        public int CreditCard=0;
        public string CreditCardNumber ="";
   
    }
    //INS_CUADRE_SAP


    public class E_reg0605
    {
        /// <summary>
        /// E_reg0605 is keyed by compania, sec_cob and doc_cob; valor is a single decimal for the
        /// whole record.
        /// </summary>
        public string compania_0605="";
        public string sec_cob_0605="";
        public string doc_cob_0605="";
        public DateTime fecha_0605=new DateTime(1900,1,1);
        public string audito_0605="";
        public decimal valor_0605=0;
        public string vendedor_0605="";
        public string creado_por_0605="";
        public DateTime fecha_cre_0605=new DateTime(1900,1,1);
        public string modifi_por_0605="";
        public DateTime fecha_mod_0605=new DateTime(1900,1,1);
    }
    public class E_reg0605a
    {
        /// <summary>
        /// Carries the parent sec_cob/doc_cob key plus its own sec_cre/doc_cre pair and n_linea, so
        /// each line can point at a second document as well as at its parent.
        /// </summary>
        public string compania_0605a="";
        public string sec_cob_0605a="";
        public string doc_cob_0605a="";
        public string sec_cre_0605a="";
        public string doc_cre_0605a ="";
        public int n_linea_0605a=0;
        public string tipo_doc_0605a="";
        public string doc_num_0605a="";
        /// <summary>
        /// Nothing here makes the valor_0605a values add up to valor_0605 on the parent.
        /// </summary>
        public decimal valor_0605a=0;
        public string descr_0605a="";
        public DateTime fecha_0605a=new DateTime(1900,1,1);

    }

    public class E_Cuadre_Ven
    {
        //Para enviar
        public List<E_reg0605> Lreg0605;
        /// <summary>
        /// Lists start null like those of the other envelopes, so an envelope can carry parents
        /// without lines or lines without parents.
        /// </summary>
        public List<E_reg0605a> Lreg0605a;

        //Para recibir
        public string cmd = "";
        public string tipo = "";
        public string serial = "";
        public string usuario = "";
        public string password = "";
        public string compania = "";
        public string vendedor = "";
        public string s_data = "";
        public string respuesta = "";
        public string descr_respu = "";
    }

    public class E_reg0606
    {
        public string compania_0606="";
        /// <summary>
        /// codigo is an int key starting at 0, while the other keys in these records are strings.
        /// </summary>
        public int codigo_0606=0;
        public string descr_0606="";
        public string tipo_0606="";
        public string statu_0606="";
        public string creado_por_0606="";
        public DateTime fecha_cre_0606=new DateTime(1900,1,1);
        public string modifi_por_0606="";
        public DateTime fecha_mod_0606=new DateTime(1900,1,1);

    }

    /// <summary>
    /// Three levels of place records; each level repeats the keys of the level above, so E_reg2012r
    /// holds pais and provincia as well as municipio.
    /// </summary>
    public class E_Pais_Prov_Mun
    {
        //Para recibir
        public E_Base EBase;
        public E_Respuesta ERespuesta;

        ////Para enviar
        public List<E_reg2012p> Lreg2012p;
        public List<E_reg2012q> Lreg2012q;
        public List<E_reg2012r> Lreg2012r;
    }

    public class E_reg2012p
    {
        public string compania_2012p = "";
        public string pais_2012p = "";
        public string descr_2012p = "";
        public string moneda_2012p = "";
        public string statu_2012p = "";
        public int meta_2012p = 0;
        /// <summary>
        /// Coordinates are decimals here, unlike the string coordinates in E_reg2005p and
        /// E_reg2005zc.
        /// </summary>
        public decimal latitud_2012p = 0;
        public decimal longitud_2012p = 0;
        public decimal altitud_2012p = 0;
        /// <summary>
        /// poligono is kept as one string, so any shape it describes is parsed elsewhere.
        /// </summary>
        public string poligono_2012p = "";
        public string creado_por_2012p = "";
        public DateTime fecha_cre_2012p = new DateTime(1900, 1, 1);
        public string modifi_por_2012p = "";
        public DateTime fecha_mod_2012p = new DateTime(1900, 1, 1);
    }

    public class E_reg2012q
    {
        public string compania_2012q = "";
        public string pais_2012q = "";
        public string provincia_2012q = "";
        public string descr_2012q = "";
        public string statu_2012q = "";
        public int meta_2012q = 0;
        public decimal latitud_2012q = 0;
        public decimal longitud_2012q = 0;
        public decimal altitud_2012q = 0;
        public string poligono_2012q = "";
        /// <summary>
        /// prov_jce is a second provincia code kept next to provincia_2012q, and mun_jce below
        /// plays the same part for municipio.
        /// </summary>
        public string prov_jce_2012q = "";
        public string creado_por_2012q = "";
        public DateTime fecha_cre_2012q = new DateTime(1900, 1, 1);
        public string modifi_por_2012q = "";
        public DateTime fecha_mod_2012q = new DateTime(1900, 1, 1);
    }

    public class E_reg2012r
    {
        public string compania_2012r = "";
        public string pais_2012r = "";
        public string provincia_2012r = "";
        public string municipio_2012r = "";
        public string descr_2012r = "";
        public string statu_2012r = "";
        public int meta_2012r = 0;
        public decimal latitud_2012r = 0;
        public decimal longitud_2012r = 0;
        public decimal altitud_2012r = 0;
        public string poligono_2012r = "";
        public string mun_jce_2012r = "";
        public string creado_por_2012r = "";
        public DateTime fecha_cre_2012r = new DateTime(1900, 1, 1);
        public string modifi_por_2012r = "";
        public DateTime fecha_mod_2012r = new DateTime(1900, 1, 1);
    }

    public class E_reg2005ze
    {
        /// <summary>
        /// Keyed by compania, cliente and vendedor, and has modifi_por and fecha_mod but no
        /// creado_por or fecha_cre fields.
        /// </summary>
        public string compania_2005ze = "";
        public string cliente_2005ze = "";
        public string vendedor_2005ze = "";
        public string nota_2005ze = "";
        public string modifi_por_2005ze = "";
        public DateTime fecha_mod_2005ze = new DateTime(1900, 1, 1);
    }

    public class E_reg2005zea
    {
        public string compania_2005zea = "";
        public string cliente_2005zea = "";
        public string vendedor_2005zea = "";
        /// <summary>
        /// Shares compania, cliente and vendedor with E_reg2005ze and adds only n_linea_d as a line
        /// number.
        /// </summary>
        public int n_linea_d_2005zea = 0;
    }

    /// <summary>
    /// ASP.NET calls methods with these names on the HttpApplication class by naming convention;
    /// all five bodies are empty, so nothing happens at application or session start and end.
    /// </summary>
    public class Global : System.Web.HttpApplication
    {
        private void Application_Start(object sender, EventArgs e)
        {
        }
        private void Application_End(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Because this handler is empty, an unhandled request error gets no handling from this
        /// class and ASP.NET's default error behaviour applies.
        /// </summary>
        private void Application_Error(object sender, EventArgs e)
        {
        }
        private void Session_Start(object sender, EventArgs e)
        {
        }
        private void Session_End(object sender, EventArgs e)
        {
        }
    }
}
