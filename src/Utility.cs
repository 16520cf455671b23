/*
 * Works out which products this package holds by listing the files in the conf folder, which is
 * relative to the working directory. Each file-name prefix maps to a PRODUCT_TYPE. If the folder
 * is missing, GetFiles throws, and the screen's loading code reports that.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;



namespace WinInstallStart
{
    public enum PRODUCT_TYPE {
        ENTERPRISE_SERVER,
        ENTERPRISE_AGENT,
        COLSOLE_SERVER,
        SINGLE_SERVER,
        HYPERV_EXPLORER,
        ADVANCED_SERVER,
        UNKNOWN
    }

    public static class Utility {
        public static List<PRODUCT_TYPE> getProductTypes(){

            // GetFiles keeps the ".\conf" spelling given here but joins the file names with the
            // platform's separator (".\conf/advanced.xml" under Mono), so that separator is turned
            // into "\" for the prefix checks below.
            List<String> confFiles = new List<String>(Directory.GetFiles(@".\conf"));
            confFiles = confFiles.ConvertAll(f => f.Replace(Path.DirectorySeparatorChar, '\\'));
            List<PRODUCT_TYPE> products = new List<PRODUCT_TYPE>();
            // Each file adds at most one entry, and the first matching prefix wins. Files that
            // match no prefix are skipped. Two files with the same prefix add the same type twice.
            // The order follows GetFiles, which does not promise any sorting.
            foreach (String t in confFiles)
            {
              
                // For example, ".\conf\enterprise-server.xml" gives ENTERPRISE_SERVER, while
                // ".\conf\language.xml" matches nothing.
                if (t.StartsWith(@".\conf\enterprise-server")){
                     
                    products.Add(PRODUCT_TYPE.ENTERPRISE_SERVER);
                }else if (t.StartsWith(@".\conf\enterprise-agent")){
                   
                    products.Add(PRODUCT_TYPE.ENTERPRISE_AGENT);
                }else if (t.StartsWith(@".\conf\datacenter-console")){
                   
                    products.Add(PRODUCT_TYPE.COLSOLE_SERVER);
                }else if (t.StartsWith(@".\conf\standard")){
                   
                    products.Add(PRODUCT_TYPE.SINGLE_SERVER);
                }else if (t.StartsWith(@".\conf\hyperv-explorer")){
                   
                    products.Add(PRODUCT_TYPE.HYPERV_EXPLORER);
                }else if (t.StartsWith(@".\conf\advanced")){
                   
                    products.Add(PRODUCT_TYPE.ADVANCED_SERVER);

                }
            }

            // An empty folder, or one with no recognised file, gives a single UNKNOWN, so callers
            // always get at least one entry.
            if (products.Count == 0) {
                products.Add(PRODUCT_TYPE.UNKNOWN);
              
            }

            return products;
        }

    }
}
