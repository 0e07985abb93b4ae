/*
 * Links one com_fis value, the key used by E_reg0131, to one secuencia code.
 */
using System.Web;

namespace WSV001
{
  public class E_reg0131a
  {
    public string compania_0131a = "";
    public string com_fis_0131a = "";
    public string secuencia_0131a = "";
  }
}
