/*
 * Holds one user row per company and sistema, with identity, status, two date-and-hour windows,
 * password, connection type and maquina strings, plus audit fields.
 */
using System;
using System.Web;

namespace WSV001
{
  public class E_reg0105
  {
    public string compania_0105 = "";
    public string sistema_0105 = "";
    public string usuario_0105 = "";
    public string nombre_0105 = "";
    public string tipo_0105 = "";
    public string clasifica_0105 = "";
    public string grupo_0105 = "";
    public string empleado_0105 = "";
    public string statu_0105 = "";
    public string t_periodo_trab_0105 = "";
    /// <summary>
    /// Each window keeps its dates as DateTime and its hours as strings, mirroring the _t and _m
    /// blocks of E_reg0000.
    /// </summary>
    public DateTime fecha_ini_t_0105 = new DateTime(1900, 1, 1);
    public DateTime fecha_fin_t_0105 = new DateTime(1900, 1, 1);
    public string hora_ini_t_0105 = "";
    public string hora_fin_t_0105 = "";

    public DateTime fecha_ini_m_0105 = new DateTime(1900, 1, 1);
    public DateTime fecha_fin_m_0105 = new DateTime(1900, 1, 1);
    public string hora_ini_m_0105 = "";
    public string hora_fin_m_0105 = "";

    /// <summary>
    /// password_0105 is a plain string field like the rest, and the class applies no transformation
    /// to it.
    /// </summary>
    public string password_0105 = "";
    public string t_conection_0105 = "";
    public string maquina_0105 = "";

    public string creado_por_0105 = "";
    public DateTime fecha_cre_0105 = new DateTime(1900, 1, 1);
    public string modifi_por_0105 = "";
    public DateTime fecha_mod_0105 = new DateTime(1900, 1, 1);
  }
}
