// Reads one attribute from a distinguished name such as "CN=张三, O=某公司, C=CN".
using System;
using System.Collections.Generic;
using System.Text;

namespace frmHCT {
    class CertManager {
        // item is the attribute with its '=', e.g. "CN=" or "O="; returns "" when the DN has no such RDN.
        public string ReadDN(string dn, string item) {
            foreach (string rdn in SplitDN(dn)) {
                string part = rdn.Trim();
                if (part.StartsWith(item, StringComparison.OrdinalIgnoreCase)) {
                    return part.Substring(item.Length).Trim().Trim('"');
                }
            }
            return "";
        }

        // Splits at the commas between RDNs; a comma inside a quoted value stays in the value.
        private static List<string> SplitDN(string dn) {
            List<string> parts = new List<string>();
            StringBuilder sb = new StringBuilder();
            bool inQuotes = false;
            foreach (char c in dn) {
                if (c == '"') {
                    inQuotes = !inQuotes;
                }
                if (c == ',' && !inQuotes) {
                    parts.Add(sb.ToString());
                    sb.Clear();
                }
                else {
                    sb.Append(c);
                }
            }
            parts.Add(sb.ToString());
            return parts;
        }
    }
}
