using System;
using System.IO;

namespace GEN_19N
{
    /// <summary>
    /// General library of the 19N systems: only the members this web service calls.
    /// </summary>
    public class Lib_19N
    {
        /// <summary>
        /// Reads the first line of the file into ii_Linea; a missing or empty file leaves it as it was.
        /// </summary>
        public void LeeFile(string ii_File, ref string ii_Linea)
        {
            if (!File.Exists(ii_File)) return;
            using (StreamReader sr = new StreamReader(ii_File))
            {
                string jj_Linea = sr.ReadLine();
                if (jj_Linea != null) ii_Linea = jj_Linea;
            }
        }

        /// <summary>
        /// Returns the text without the special characters that E_VGlobales.Char_esp lists.
        /// </summary>
        public string Borra_Char_Esp_02(string ii_Texto)
        {
            string jj_Char_esp = new WSV001.E_VGlobales().Char_esp;
            string jj_Texto = "";
            foreach (char c in ii_Texto)
            {
                if (jj_Char_esp.IndexOf(c) < 0) jj_Texto += c;
            }
            return jj_Texto;
        }
    }
}
