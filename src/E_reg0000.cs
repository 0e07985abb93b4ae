/*
 * Holds one company row as public fields whose names end in _0000. Strings start empty, numbers
 * start at zero and every DateTime starts at 1900-01-01. An unset date is therefore that value
 * rather than DateTime.MinValue, and a caller tests for it by comparing against 1900-01-01.
 */
using System;
using System.Web;

namespace WSV001
{
  public class E_reg0000
  {
    public string compania_0000 = "";
    public string descr_a_0000 = ""; 
    public string descr_b_0000 = "";
    public string descr_c_0000 = "";
    public string descr_d_0000 = "";
    public string descr_e_0000 = "";
    public string rnc_0000 = "";
    public string pais_0000 = "";
    public string provincia_0000 = "";
    public string municipio_0000 = "";
    public string seccion_0000 = "";
    public string paraje_0000 = "";
    public string direccion_0000 = "";
    public string telefono_0000 = "";
    public string moneda_l_0000 = "";
    /// <summary>
    /// The _t and _m blocks each keep their start and end dates as DateTime but their hours as
    /// strings, so no time format is enforced here.
    /// </summary>
    public DateTime fecha_ini_t_0000 = new DateTime(1900, 01, 01);
    public DateTime fecha_fin_t_0000 = new DateTime(1900, 01, 01);
    public string hora_ini_t_0000 = "";
    public string hora_fin_t_0000 = "";

    public DateTime fecha_ini_m_0000 = new DateTime(1900, 01, 01);
    public DateTime fecha_fin_m_0000 = new DateTime(1900, 01, 01);
    public string hora_ini_m_0000 = "";
    public string hora_fin_m_0000 = "";

    public string alm_fijo_0000 = "";
    public string separa_c_cnt_0000 = "";
    public int dia_vence_art_0000 = 0;
    public int dia_vence_cxc_0000 = 0;
    public int dia_vence_cxp_0000 = 0;
    /// <summary>
    /// The interest values are decimals, so they keep exact digits, but the class sets no scale or
    /// range for them.
    /// </summary>
    public decimal interes_uso_alm_0000 = 0;
    public decimal interes_banco_0000 = 0;

    // Ruta de Acceso de la Compañaia
    public string Path_0000 = "";
    public string Path_archivo_0000 = "";

    /// <summary>
    /// The date format, the separator and the database fields are free strings, and nothing here
    /// checks that they agree with each other.
    /// </summary>
    public string fecha_format_def_0000 = "";
    public string fecha_sepa_def_0000 = "";
    public string fecha_pantalla_0000 = "";
    public string fecha_graba_0000 = "";
    public string database_driver_0000 = "";
    public string database_nombre_0000 = "";
    public string database_tipo_0000 = "";


    public string database_presupuesto_0000 = "";

    public string fax_0000 = "";
    public string email_0000 = "";
    public string url_0000 = "";

    public int dvence_imp_dev_fact_0000 = 0;
    public int dextras_vence_fact_0000 = 0;

    public DateTime fecha_ult_cierre_0000 = new DateTime(1900, 01, 01);
    public DateTime fecha_ini_pre_0000 = new DateTime(1900, 01, 01);
    public DateTime fecha_fin_pre_0000 = new DateTime(1900, 01, 01);
    public DateTime fecha_fin_pfiscal_0000 = new DateTime(1900, 01, 01);

    public string version_0000 = "";

    public string creado_por_0000 = "";
    /// <summary>
    /// Like most record types here, the row ends with creator, creation date, modifier and
    /// modification date fields.
    /// </summary>
    public DateTime fecha_cre_0000 = new DateTime(1900, 1, 1);
    public string modifi_por_0000 = "";
    public DateTime fecha_mod_0000 = new DateTime(1900, 1, 1);
  }
}
