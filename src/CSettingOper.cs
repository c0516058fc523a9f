/*
 * Saves a ClientSetting to UpdateSetting.info, a UTF-8 text file in the current working directory,
 * and reads it back. The first line holds six pipe-separated header fields, the second line is
 * blank, and each later line is one key|value file-version pair. GetSettingString builds this
 * text, WriteCSetting overwrites the file with it, and ReadCSetting parses it back. ReadCSetting
 * returns null when the file is missing or when a header version number or the update flag fails
 * to parse.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Pub;
using System.IO;
namespace ClientSettingOperator
{
    public class CSettingOper
    {

        public static ClientSetting ReadCSetting()
        {

            if (!File.Exists("UpdateSetting.info")) return null;

            using (StreamReader sr = new StreamReader("UpdateSetting.info", Encoding.UTF8))
            {
                ClientSetting cs = new ClientSetting();
                string s = sr.ReadLine();
                string[] ss = s.Split('|');
                int i;
                if (!int.TryParse(ss[0], out i)) return null;
                cs.MainVer = i;
                if (!int.TryParse(ss[1], out i)) return null;
                cs.ChildVer = i;
                bool b;
                if (!bool.TryParse(ss[2], out b)) return null;
                cs.CheckUpdate = b;
                cs.ServerUrl = ss[3];
                cs.ProxyUrl = ss[4];
                cs.MainAppName = ss[5];
                // Skips the blank separator line that GetSettingString writes after the header.
                sr.ReadLine();
                Dictionary<string, string> FileVers = new Dictionary<string, string>();
                while (true)
                {
                    string line = sr.ReadLine();
                    // The first empty line, or the end of the file, ends the file-version list.
                    if (string.IsNullOrEmpty(line)) break;
                    string[] sline = line.Split('|');
                    // A repeated key makes Dictionary.Add throw.
                    FileVers.Add(sline[0], sline[1]);
                }
                sr.Close();
                cs.fileVers = FileVers;
                return cs;
            }

        }

        public static bool WriteCSetting(ClientSetting cs)
        {
            string s = GetSettingString(cs);
            // Passing false for append replaces any existing file content.
            using (StreamWriter sw = new StreamWriter("UpdateSetting.info", false, Encoding.UTF8))
            {
                sw.Write(s);
            }
            return true;
        }

        public static string GetSettingString(ClientSetting cs)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(cs.MainVer);
            sb.Append("|");
            sb.Append(cs.ChildVer);
            sb.Append("|");
            // A bool is written as "True" or "False", and bool.TryParse accepts either when the
            // file is read back.
            sb.Append(cs.CheckUpdate);
            sb.Append("|");
            sb.Append(cs.ServerUrl);
            sb.Append("|");
            sb.Append(cs.ProxyUrl);
            sb.Append("|");
            sb.Append(cs.MainAppName);
            sb.AppendLine();
            // The first AppendLine ends the header line, and the second adds the blank line that
            // ReadCSetting skips.
            sb.AppendLine();
            foreach (var k in cs.fileVers)
            {
                sb.Append(k.Key);
                sb.Append("|");
                sb.Append(k.Value);
                sb.AppendLine();
            }
            return sb.ToString();
        }
    }


}
