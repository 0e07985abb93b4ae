/*
 * Holds one proveedor row that repeats most of the E_reg2005 client fields under _4001 names. It
 * drops pasaporte, no_apli_autori and clasifica and adds four bank fields. Defaults are empty
 * strings, zero numbers and 1900-01-01 dates.
 */
using System;
using System.Web;

namespace WSV001
{
	public class E_reg4001
	{
		public string compania_4001 = "";
		public string proveedor_4001 = "";
		public string nombre_4001 = "";
		public string razon_social_4001 = "";
		public string encargado_4001 = "";
		public string direc_4001 = "";
		public string tipo_4001 = "";
		public string categoria_4001 = "";
		public string grupo_4001 = "";
		public string pais_4001 = "";
		public string provincia_4001 = "";
		public string municipio_4001 = "";
		public string seccion_4001 = "";
		public string paraje_4001 = "";
		public string zona_4001 = "";
		public string ruta_4001 = "";
		public string vendedor_4001 = "";
		public string autorizo_4001 = "";
		public string investigo_4001 = "";
		/// <summary>
		/// fecha_4001, fecha_sal_4001 and fecha_naci_4001 all default to 1900-01-01, so a caller
		/// must compare against that date to tell whether one was set.
		/// </summary>
		public DateTime fecha_4001 = new DateTime(1900, 1, 1);
		public DateTime fecha_sal_4001 = new DateTime(1900, 1, 1);
    public string solicitud_4001 = "";
    public string cedula_4001 = "";
    public string rnc_4001 = "";
    public string telefono_4001 = "";
    public decimal lim_cre_4001 = 0;
    public decimal descuento_4001 = 0;
    public int dia_entrega_4001 = 0;
    public int dia_vence_fac_4001 = 0;
    public DateTime fecha_naci_4001 = new DateTime(1900, 1, 1);
    public string esta_civil_4001 = "";
    public string sexo_4001 = "";
    public string statu_4001 = "";

    public string if_nomina_4001 = "";
    public string aplica_impuesto_4001 = "";
    public string precio_default_4001 = "";

    public string fax_4001 = "";
    public string email_4001 = "";
    public string comentario_4001 = "";

    public string semana_4001 = "";
    public string dia_visita_4001 = "";
    public string orden_visita_4001 = "";

    /// <summary>
    /// As in E_reg2005, the coordinates are strings, so converting them to numbers is left to the
    /// code that reads them.
    /// </summary>
    public string latitud_4001 = "";
    public string longitud_4001 = "";
    public string altitud_4001 = "";

    /// <summary>
    /// The four bank fields are free strings, and nothing here checks their format or that they are
    /// filled in together.
    /// </summary>
    public string cod_banco_4001 = "";
    public string tar_cobro_bco_4001 = "";
    public string cuenta_bco_4001 = "";
    public string t_cta_banco_4001 = "";

    public string creado_por_4001 = "";
    public DateTime fecha_cre_4001 = new DateTime(1900, 1, 1);
    public string modifi_por_4001 = "";
    public DateTime fecha_mod_4001 = new DateTime(1900, 1, 1);
  }
}
