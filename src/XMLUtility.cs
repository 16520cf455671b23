/*
 * Loads the language XML file once in the constructor and looks up localized strings in that
 * in-memory document. A LANGUAGE element is chosen by its name attribute, then a chain of sibling
 * elements is scanned for one whose given attribute equals a key. Any load failure comes out of
 * the constructor as an exception. A key missing under the chosen language is searched again under
 * English.
 */
using System;
using System.Xml;
using System.Xml.XPath;
using System.Windows.Forms;
using System.Threading;

namespace WinInstallStart
{
    class XMLUtility
    {
        private XmlDocument languageXMLDoc;
        private String LanguageXMLFileLocation = @".\conf\language.xml";
        /// <summary>
        /// This value is both the fallback returned by getCurrentLocale and the LANGUAGE name used
        /// for fallback lookups, so it must match a name attribute in the file.
        /// </summary>
        private readonly String defaultLocale = "English";

        public XMLUtility() {
            
            LoadLanguages();
        }
        
        public XMLUtility(String LanguageXMLFileLocation) {
            this.LanguageXMLFileLocation = LanguageXMLFileLocation;
            LoadLanguages();    
        }

        private void LoadLanguages() {
            try
            {
                //Now create XmlDocument object
                languageXMLDoc = new XmlDocument();
                languageXMLDoc.Load(LanguageXMLFileLocation);
            }
            catch (Exception e) {
                // The original exception's text is folded into the message, and the thrown type
                // becomes a plain Exception.
                throw new Exception(e + "Could not open " + LanguageXMLFileLocation);
            }
        }

        public XmlNode getLanguageRootNode(String language)  {
            if (language == null)
                return null;
            // Finds LANGUAGE elements at any depth and returns the first whose name attribute
            // equals the argument exactly, case included. It returns null when none matches.
            XmlNodeList languageNodes = languageXMLDoc.GetElementsByTagName("LANGUAGE");
                for (int i = 0; i < languageNodes.Count; i++)
                {
                XmlNode name = languageNodes[i].Attributes.GetNamedItem("name");
                if (name.InnerText == language){
                    return languageNodes[i];
                }
            }

                return null;
        }

        public String getCurrentLocale() {
            //Do not instatiate into a property, will not pickup culture changes
            String lang = Thread.CurrentThread.CurrentCulture.EnglishName;
            if (lang == null || lang.Length == 0) {
                return defaultLocale;
            }
           
              // Matches on a substring of the lowercased English name. For example, "Japanese
              // (Japan)" gives "Japanese", and "French (France)" falls through to English.
              lang = lang.ToLower();
              if (lang.Contains("japanese")) {
                  return "Japanese";
              }
              else if (lang.Contains("spanish")) {
                  return "Spanish";
              }
              else {
                  return defaultLocale;

              }
        }

        /// <summary>
        /// Reaching the end of the sibling chain without a match repeats the scan from the first
        /// grandchild of the English LANGUAGE element. That is the same starting point callers pass
        /// for their own language.
        /// </summary>
        public XmlNode getSiblingNodeOnAttribute(XmlNode t, String attrKey, String attr){
            if (t == null)
                return null;
            try{
                // Walks forward through NextSibling only, so nodes before t are never checked.
                // Every node visited must carry attrKey, or GetNamedItem gives null and reading
                // Value throws.
                while(t != null)  {
                    String name = t.Attributes.GetNamedItem(attrKey).Value;
                    if (name != null && name == attr ) {
                        return t;
                    }                    
                    t = t.NextSibling; 
                }
            }
            catch (Exception e ){
               
                throw e;
            }
            //try and get English text if language is screwed up
            return getDefaultAttribute(getLanguageRootNode(this.defaultLocale).FirstChild.FirstChild, attrKey, attr);
        }

        /// <summary>
        /// Runs the same forward scan with no further fallback. It returns null when nothing
        /// matches, and shows any exception in a message box before rethrowing it.
        /// </summary>
        public XmlNode getDefaultAttribute(XmlNode t,
                String AttrKey, String Attr) {
            if (t == null)
                return null;
            try {
                while (t != null) {
                    String name = t.Attributes.GetNamedItem(AttrKey).Value;
                    if (name != null && name == Attr) {
                        return t;
                    }
                    t = t.NextSibling;
                }
            }
            catch (Exception e) {
                MessageBox.Show(e.ToString());
                throw e;
            }
            return null;
        }

    }
}
