/*
 * Holds one com_fis range for an n_autoriza: start and end dates plus a decimal numero_min and
 * numero_max, which are not checked against each other.
 */
using System;
using System.Web;

namespace WSV001
{
  public class E_reg0133a
  {
    public string compania_0133a = "";
    public string n_autoriza_0133a = "";
    public string com_fis_0133a = "";
    public DateTime fecha_ini_0133a = new DateTime(1900, 01, 01);
    public DateTime fecha_fin_0133a = new DateTime(1900, 01, 01);
    public decimal numero_min_0133a = 0;
    public decimal numero_max_0133a = 0;

  }
}
